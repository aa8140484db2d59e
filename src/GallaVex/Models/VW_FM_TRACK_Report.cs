/*
 * Holds one record as auto-implemented get/set properties with no logic, so each value is returned
 * exactly as assigned, without validation or conversion; the using directive lets DateTime be
 * written unqualified.
 */
using System;

namespace GallaVex.Models
{
    public class VW_FM_TRACK_Report
    {
        public string FM_close { get; set; }
        public string dockno { get; set; }
        public string doc_fwd_to { get; set; }
        /// <summary>
        /// Though named like a date, this is a string, so any assigned text is kept unparsed, as
        /// with the other string fields.
        /// </summary>
        public string poddt { get; set; }
        public string DocumentNo { get; set; }
        public string Orgn_Dest { get; set; }
        public string fm_no { get; set; }
        public string FM_Next_loc { get; set; }
        public string FM_ack_status { get; set; }
        public string FM_status { get; set; }
        public string loccode { get; set; }
        public string Manual_Bill_No { get; set; }
        public string loc_cust_code { get; set; }
        public string FM_last_loc { get; set; }
        public string waybilldate { get; set; }
        public string fmdt { get; set; }
        public string Bill_Date { get; set; }
        public string courier_code { get; set; }
        public string Submission_Location { get; set; }
        public string dlydt { get; set; }
        public string Bill_no { get; set; }
        public string FM_Crrloc { get; set; }
        /// <summary>
        /// DateTime is a value type, so an unassigned instance reads as DateTime.MinValue rather
        /// than null, unlike the string properties.
        /// </summary>
        public DateTime DocumentDate { get; set; }
        public string Billing_Party { get; set; }
        public string Ack_Date { get; set; }
        /// <summary>
        /// As a byte, this holds only values from 0 to 255.
        /// </summary>
        public byte fm_doc_type { get; set; }
        public DateTime dockdt { get; set; }
        public string fm_fwd_loccode { get; set; }
        public string courier_way_bill_no { get; set; }
        public decimal Bill_Amount { get; set; }
        public DateTime fm_date { get; set; }
        /// <summary>
        /// This is a decimal rather than an integer, and it reads 0 when unset, as does
        /// Bill_Amount.
        /// </summary>
        public decimal Total_Documents { get; set; }
        public string doc_status { get; set; }
        public string report_loc { get; set; }
        public DateTime FM_Rec_dt { get; set; }
        public string fromloc { get; set; }
        public string toLoc { get; set; }
    }
}
