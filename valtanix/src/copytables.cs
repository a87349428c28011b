/*
 * A plain data holder with public auto-properties and no behaviour.
 */
namespace valtanix
{
    public class copytables
    {
        public string names { get; set; }
        public string switc { get; set; }
        public string invoice { get; set; }
        public string timesa { get; set; }
        public string prebdvoid { get; set; }
        public string date { get; set; }

        public string SyncID { get; set; }
        public int HotelID { get; set; }
        public int PendingUpload { get; set; }
    }
}
