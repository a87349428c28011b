/*
 * Plain data holder for a row's old and new bill numbers, with its table name, date key, temporary
 * invoice, TT and row id.
 */
namespace valtanix
{
    public class BillNumberRow
    {
        public string TableName { get; set; }
        public string DateKey { get; set; }
        public string OldBillNo { get; set; }
        public string NewBillNo { get; set; }
        public string TempInvoice { get; set; }
        public long TT { get; set; }
        public long RowId { get; set; }
    }
}
