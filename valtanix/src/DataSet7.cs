/*
 * Empty DataSet named DataSet7 with five tables, DataTable1 through DataTable5; none of them has
 * columns, so any schema comes from whatever fills them.
 */
using System.Data;

namespace valtanix
{
    public class DataSet7 : DataSet
    {
        public DataSet7()
        {
            DataSetName = "DataSet7";
            Tables.Add("DataTable1");
            Tables.Add("DataTable2");
            Tables.Add("DataTable3");
            Tables.Add("DataTable4");
            Tables.Add("DataTable5");
        }
    }
}
