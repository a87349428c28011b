/*
 * Empty DataSet named DataSet27 with two tables, DataTable1 and DataTable2, that have no columns.
 */
using System.Data;

namespace valtanix
{
    public class DataSet27 : DataSet
    {
        public DataSet27()
        {
            DataSetName = "DataSet27";
            Tables.Add("DataTable1");
            Tables.Add("DataTable2");
        }
    }
}
