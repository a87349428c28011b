/*
 * Holds one record as plain settable properties with no logic, with the same property names and
 * types as DepModel.
 */
namespace valtanix
{
 public  class fcVariation
    {
        public long ID { get; set; }
        public string Nameas { get; set; }

        public string updates { get; set; }

        public string uptimes { get; set; }

        public string delet { get; set; }

        public string SyncID { get; set; }

        /// <summary>
        /// Starts at 0 until assigned.
        /// </summary>
        public long HotelID { get; set; } = 0;

        public int PendingUpload { get; set; } = 0;
    }
}
