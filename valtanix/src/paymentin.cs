/*
 * A plain payment record with no logic. Every member is an auto-property, and it carries HotelID,
 * SyncID and PendingUpload like the other records.
 */
namespace valtanix
{
    public class paymentin
    {
        public long invo
        {
            get;
            set;
        }
        public string customer
        {
            get;
            set;
        }
        public string datesa
        {
            get;
            set;
        }
        public string modes
        {
            get;
            set;
        }
        public string notes
        {
            get;
            set;
        }
        public string total
        {
            get;
            set;
        }
        /// <summary>
        /// paid is a whole-number long while total and balance are strings. Working out a balance
        /// from them means parsing the strings, and paid cannot hold fractional amounts.
        /// </summary>
        public long paid
        {
            get;
            set;
        }
        public string balance
        {
            get;
            set;
        }
        public string ids
        {
            get;
            set;
        }
        public long HotelID
        {
            get;
            set;
        }
        public string SyncID
        {
            get;
            set;
        }
        public int PendingUpload
        {
            get;
            set;
        }
    }
}
