/*
 * A plain record with a long ID, text fields and the shared SyncID, HotelID, delet and
 * PendingUpload properties. lobby is a string rather than a long like Lobby.ID, so matching the
 * two needs a conversion.
 */
using System.Windows.Forms;

namespace valtanix
{
    public class Tables
    {
        public long ID
        {
            get;
            set;
        }
        public string Names
        {
            get;
            set;
        }
        public string special
        {
            get;
            set;
        }
        public string lobby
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
