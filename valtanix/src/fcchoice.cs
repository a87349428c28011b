/*
 * Holds one record as settable properties; ID is an int here, and HotelID and PendingUpload start
 * at 0.
 */
namespace valtanix
{
    public class fcchoice
    {
        public int ID { get; set; }
        public string Nameas { get; set; }

        public string SyncID { get; set; }
        public long HotelID { get; set; } = 0;

        public int PendingUpload { get; set; } = 0;
    }
}
