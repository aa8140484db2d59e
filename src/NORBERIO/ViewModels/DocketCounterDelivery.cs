/*
 * Holds one docket's delivery figures beside a date range and a nested list of the same type, so a
 * single instance can carry both filter values and its result rows.
 */
namespace NORBERIO.ViewModels
{
    using System;
    using System.Collections.Generic;

    public class DocketCounterDelivery
    {
        public string SRNo { get; set; }
        public bool chked { get; set; }
        public string DOCKNO { get; set; }
        public string DOCKDate { get; set; }
        /// <summary>
        /// When unset, these dates default to DateTime.MinValue and the decimals below default to
        /// zero, while the strings default to null.
        /// </summary>
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }        
        public string Docksf { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public decimal DelPkgs { get; set; }
        public decimal DelWts { get; set; }
        public string ReceivedBy { get; set; }
        public string ContactNo { get; set; }
        public decimal Pen_DelPkgs { get; set; }
        public decimal Pen_DelWts { get; set; }
        public string PARTY_CODE { get; set; }
        public List<DocketCounterDelivery> ListDCD { get; set; }
    }
}
