/*
 * Plain data holder for one item record: it stores stock and price figures as doubles and flags
 * and settings as text. It has no behavior, and each property keeps its type's default until
 * assigned.
 */
namespace valtanix
{
    public class Items
    {
        public long ID { get; set; }
        public long HotelID { get; set; }
        public string Nameas { get; set; }
        public double stocks { get; set; }
        public double minstock { get; set; }
        public double purchase { get; set; }
        public double margin { get; set; }
        public string takeaway { get; set; }
        public string dineio { get; set; }
        public string pickup { get; set; }
        public string swiggy { get; set; }
        public string zomato { get; set; }
        public string tax { get; set; }
        public string deprtment { get; set; }
        public string kitchen { get; set; }
        public string ac { get; set; }
        public string typek { get; set; }
        public string room { get; set; }
        public string remind { get; set; }
        public string dietary { get; set; }
        public string updates { get; set; }
        public string uptimes { get; set; }
        /// <summary>
        /// Kept as text; Form83's customer query likewise treats its own delet column as text and
        /// leaves out rows equal to 'true'.
        /// </summary>
        public string delet { get; set; }
        public string stockstatus { get; set; }
        public string gsttype { get; set; }
        public string nostocnobil { get; set; }
        public string SyncID { get; set; }
        /// <summary>
        /// An integer, unlike the text flags around it; Form83 writes '1' to a column of this name
        /// in the credit-customer table when it changes a balance.
        /// </summary>
        public int PendingUpload { get; set; }
    }
}
