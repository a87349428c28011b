/*
 * Holds one record as plain settable properties, with no logic or validation of its own.
 */
namespace valtanix
{
    public class DepModel
    {
        public long ID { get; set; }
        public string Nameas { get; set; }

        public string updates { get; set; }

        public string uptimes { get; set; }

        public string delet { get; set; }

        public string SyncID { get; set; }

        /// <summary>
        /// Starts at 0 until assigned, as does PendingUpload.
        /// </summary>
        public long HotelID { get; set; } = 0;

        public int PendingUpload { get; set; } = 0;
    }
}
