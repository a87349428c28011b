/*
 * Empty DataSet named DataSet15 with one table, DataTable1, that has no columns.
 */
using System.Data;

namespace valtanix
{
    public class DataSet15 : DataSet
    {
        public DataSet15()
        {
            DataSetName = "DataSet15";
            Tables.Add("DataTable1");
        }
    }
}
