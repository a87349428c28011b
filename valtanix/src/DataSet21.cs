/*
 * Empty DataSet named DataSet21 with two tables, DataTable1 and DataTable2, that have no columns.
 */
using System.Data;

namespace valtanix
{
    public class DataSet21 : DataSet
    {
        public DataSet21()
        {
            DataSetName = "DataSet21";
            Tables.Add("DataTable1");
            Tables.Add("DataTable2");
        }
    }
}
