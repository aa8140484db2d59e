/*
 * Holds one invoice line on a docket as plain properties without logic. VOL_L, VOL_B and VOL_H sit
 * beside TOT_CFT and vol_cft, but nothing multiplies them together, so each holds only what a
 * caller assigns. INVDT and the EWayBill dates are non-nullable and read DateTime.MinValue when
 * unset.
 */
using System;
using System.Web;
namespace OBLELIN.Models
{
    public class LanneDor_Master_Docket_Invoice
    {
        public decimal SrNo { get; set; }
        public string DOCKNO { get; set; }
        public string INVNO { get; set; }
        public DateTime INVDT { get; set; }
        public decimal? DECLVAL { get; set; }
        public decimal? PKGSNO { get; set; }
        public decimal? ACTUWT { get; set; }
        public decimal? VOL_L { get; set; }
        public decimal? VOL_B { get; set; }
        public decimal? VOL_H { get; set; }
        public decimal? TOT_CFT { get; set; }
        public decimal vol_cft { get; set; }
        public string Part_No { get; set; }
        public string EWayBillNo { get; set; }
        public DateTime EWayBillExpiredDate { get; set; }
        public decimal EWayInvoicevalue { get; set; }
        public DateTime EWayBillInvoiceDate { get; set; }
        public string HSNCode { get; set; }
        public decimal? QTY { get; set; }
    }
}
