/*
 * A plain record with a long ID, a name and the SyncID, HotelID, delet and PendingUpload
 * properties that also appear on Reports, Settings and Tables. It has no logic.
 */
namespace valtanix
{
    public class Lobby
    {
        public long ID
        {
            get;
            set;
        }
        public string Nameas
        {
            get;
            set;
        }
        public string SyncID
        {
            get;
            set;
        }

        public long HotelID
        {
            get;
            set;
        }

        public string delet
        {
            get; set;
        }

        public int PendingUpload
        {
            get;
            set;
        }
    }
}
