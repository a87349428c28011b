/*
 * A plain data holder for one report or bill line, with no logic; every member is an auto-property
 * that callers fill and read. Quantity, rate, amount and the three tax figures are doubles.
 * Discounts, bill amount, per-item rate and per-item tax are kept as text, and tt, kot and konumc
 * are ints.
 */
namespace valtanix
{
    public class Reports
    {
        public string Invoice
        {
            get;
            set;
        }
        public string Dates
        {
            get;
            set;
        }
        public string particulars
        {
            get;
            set;
        }
        /// <summary>
        /// As doubles, quantity, rate and amount carry binary rounding: for instance, 0.1 + 0.2
        /// gives 0.30000000000000004 rather than 0.3. Totals built from them may need rounding
        /// before they are displayed or compared.
        /// </summary>
        public double quantity
        {
            get;
            set;
        }
        public double rate
        {
            get;
            set;
        }
        public double amount
        {
            get;
            set;
        }
        public int tt
        {
            get;
            set;
        }

        public string dep
        {
            get;
            set;
        }
        public int kot
        {
            get;
            set;
        }

        public string kit
        {
            get;
            set;
        }

        public string prt
        {
            get;
            set;
        }

        public string modeas
        {
            get;
            set;
        }

        public double gst
        {
            get;
            set;
        }

        public double cgst
        {
            get;
            set;
        }

        public double sgst
        {
            get;
            set;
        }

        public double amt
        {
            get;
            set;
        }

        /// <summary>
        /// disc and disamount are strings, so any arithmetic on them needs parsing by the caller.
        /// An empty or non-numeric value has to be handled there too.
        /// </summary>
        public string disc
        {
            get;
            set;
        }

        public string disamount
        {
            get;
            set;
        }


        public string customerID
        {
            get;
            set;
        }

        public string customername
        {
            get;
            set;
        }

        public string custoemrphone
        {
            get;
            set;
        }

        public string sever
        {
            get; set;
        }

        public string kitchen
        {
            get; set;
        }

        public string billamount
        {
            get;
            set;
        }


        public string room
        {
            get;
            set;
        }

        public string staff
        {
            get; set;
        }

        public string servicesa
        {
            get; set;
        }

        public string times
        {
            get; set;
        }



        public string cusotmer
        {
            get; set;
        }

        public string custids
        {
            get; set;
        }

        public string cusphone
        {
            get; set;
        }

        public int konumc
        {
            get; set;
        }

        public string choices
        {
            get; set;
        }

        public string itemrate
        {
            get; set;
        }

        public string peritemtax
        {
            get; set;
        }



        
        
        /// <summary>
        /// SyncID, HotelID, delet and PendingUpload have the same names and types here as on Lobby,
        /// Settings and Tables, with HotelID a long. kioskOrders and paymentin lack delet, and
        /// tabdevice and taborder hold HotelID as an int.
        /// </summary>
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
        public string orderid
        {
            get; set;
        }

        public string tabID
        {
            get; set;
        }

        public string tabName
        {
            get; set;
        }

    }
}
