/*
 * Empty DataSet named DataSet2 with two tables, DataTable1 and DataTable2, that have no columns.
 */
using System.Data;

namespace valtanix
{
    public class DataSet2 : DataSet
    {
        public DataSet2()
        {
            DataSetName = "DataSet2";
            Tables.Add("DataTable1");
            Tables.Add("DataTable2");
        }
    }
}
