/*
 * Empty DataSet named DataSet1 with two tables, DataTable1 and DataTable2, that have no columns.
 */
using System.Data;

namespace valtanix
{
    public class DataSet1 : DataSet
    {
        public DataSet1()
        {
            DataSetName = "DataSet1";
            Tables.Add("DataTable1");
            Tables.Add("DataTable2");
        }
    }
}
