/*
 * A plain holder of settings values with no logic; every member is an auto-property. All values
 * are text except tt and PendingUpload, which are ints, and HotelID, which is a long. Any number,
 * flag or path kept in the string members must be parsed and checked by the code that reads it.
 */
namespace valtanix
{
    public class Settings
    {
        public string Headers
        {
            get;
            set;
        }

        public string footer
        {
            get;
            set;
        }

        public string GST
        {
            get;
            set;
        }

        public string Fassin
        {
            get;
            set;
        }

        public string address
        {
            get;
            set;
        }

        public int tt
        {
            get;
            set;
        }

        public string paths
        {
            get;
            set;
        }

        public string onf
        {
            get;
            set;
        }

        public string printer
        {
            get;
            set;
        }
        public string image
        {
            get; set;
        }
        public string adt
        {
            get;
            set;
        }

        public string qrtext
        {
            get;
            set;
        }

        public string qrtext2
        {
            get;
            set;
        }



        /// <summary>
        /// updates and uptimes are both strings, so comparing or ordering them as times needs
        /// parsing first.
        /// </summary>
        public string updates
        {
            get;
            set;
        }
        public string uptimes
        {
            get;
            set;
        }

        public string delet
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

        public int PendingUpload
        {
            get;
            set;
        }
    }
}
