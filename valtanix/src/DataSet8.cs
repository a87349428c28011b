/*
 * Empty DataSet named DataSet8 with five tables, DataTable1 through DataTable5; none of them has
 * columns, so any schema comes from whatever fills them.
 */
using System.Data;

namespace valtanix
{
    public class DataSet8 : DataSet
    {
        public DataSet8()
        {
            DataSetName = "DataSet8";
            Tables.Add("DataTable1");
            Tables.Add("DataTable2");
            Tables.Add("DataTable3");
            Tables.Add("DataTable4");
            Tables.Add("DataTable5");
        }
    }
}
