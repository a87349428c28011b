/*
 * A plain data holder with public auto-properties and no behaviour; balance is a whole-number
 * long.
 */
namespace valtanix
{
    public class creditcu
    {
        public long ID { get; set; }
        public string Nameas { get; set; }
        public string adress { get; set; }
        public string contact { get; set; }
        public long balance { get; set; }
        public string design { get; set; }

        public long HotelID { get; set; }

        public string SyncID { get; set; }
        public int PendingUpload { get; set; }
    }
}
