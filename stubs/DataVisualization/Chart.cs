// Stand-in for System.Windows.Forms.DataVisualization's Chart (Mono's cannot hold a ChartArea or Series):
// a control that keeps its chart areas and series, each series with its data points.
using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control
    {
        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();

        public SeriesCollection Series { get; } = new SeriesCollection();
    }

    public class ChartArea
    {
        public ChartArea(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }

    public class Series
    {
        public Series(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPoint
    {
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
    }

    public class SeriesCollection : Collection<Series>
    {
    }

    public class DataPointCollection : Collection<DataPoint>
    {
    }
}
