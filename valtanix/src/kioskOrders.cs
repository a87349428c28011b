/*
 * A record keyed by the long invo, with items, qty and rate held as text and the HotelID, SyncID
 * and PendingUpload properties, but no delet.
 */
namespace valtanix
{
    public class kioskOrders
    {
        public long invo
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
        public string rate
        {
            get;
            set;
        }

        public long HotelID
        {
            get; set;
        }

        public string SyncID
        {
            get; set;
        }

        public int PendingUpload
        {
            get; set;
        }
    }
}
