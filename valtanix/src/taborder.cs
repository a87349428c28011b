/*
 * A plain order-line record linked to a table by tableNo and to a tab by tabID. qty is text, so
 * counting needs parsing. HotelID is an int here, while Reports, which also has tabID, holds it as
 * a long.
 */
namespace valtanix
{
    public class taborder
    {
        public string itemID
        {
            get;
            set;
        }
        public string tableNo
        {
            get;
            set;
        }
        public string items
        {
            get;
            set;
        }
        public string qty
        {
            get;
            set;
        }
        public string status
        {
            get;
            set;
        }
        public string tabID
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

        public string chocie
        {
            get;
            set;
        }
    }
}
