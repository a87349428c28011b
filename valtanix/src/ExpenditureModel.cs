/*
 * Holds one record as plain settable properties with no logic; amount is a decimal, while dates
 * stays an unparsed string.
 */
namespace valtanix
{
    public class ExpenditureModel
    {
        public long ID { get; set; }

        public string Accounts { get; set; }

        public string Names { get; set; }

        public decimal amount { get; set; }

        public string dates { get; set; }

        public string updates { get; set; }

        public string uptimes { get; set; }

        public string delet { get; set; }

        public string SyncID { get; set; }
        /// <summary>
        /// HotelID and PendingUpload both start at 0 until assigned.
        /// </summary>
        public long HotelID { get; set; } = 0;

        public int PendingUpload { get; set; } = 0;
    }
}
