/*
 * Empty DataSet named DataSet3 with two tables, DataTable1 and DataTable2, that have no columns.
 */
using System.Data;

namespace valtanix
{
    public class DataSet3 : DataSet
    {
        public DataSet3()
        {
            DataSetName = "DataSet3";
            Tables.Add("DataTable1");
            Tables.Add("DataTable2");
        }
    }
}
