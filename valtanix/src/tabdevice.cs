/*
 * A plain device record with no logic. Its ID is a string and its HotelID an int, unlike the long
 * ID and HotelID on Lobby and Tables, so values copied between them need a conversion.
 */
namespace valtanix
{
    public class tabdevice
    {
        public string ID
        {
            get;
            set;
        }
        public string devicename
        {
            get;
            set;
        }
        public string devicetype
        {
            get;
            set;
        }
        public string status
        {
            get;
            set;
        }
        public string SyncID
        {
            get; set;
        }

        public int HotelID
        {
            get;
            set;
        }
        public int PendingUpload
        {
            get;
            set;
        }

        public string dates
        {
            get;
            set;
        }
        public string lobbys
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }

    }
}
