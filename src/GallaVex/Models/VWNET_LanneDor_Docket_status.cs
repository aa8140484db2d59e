/*
 * Carries one docket status record as a flat set of string, int, decimal and DateTime
 * auto-properties. It has no methods, constructor or validation, so it only stores whatever the
 * code that fills it supplies. Every property starts at its type's default: null for strings, zero
 * for numbers and DateTime.MinValue for dates. Nothing here keeps related fields in step, such as
 * a flag and its date or an old and a current status.
 */
using System;
using System.Web;

namespace GallaVex.Models
{
    public class VWNET_LanneDor_Docket_status
    {
        public string GenerateByMF { get; set; }
        /// <summary>
        /// Flag-like fields such as this are strings, not bools, so any text can be stored and the
        /// reader must decide what counts as set.
        /// </summary>
        public string detained { get; set; }
        public string manual_dockno { get; set; }
        public string paybas { get; set; }
        public string DELYREASON { get; set; }
        /// <summary>
        /// A plain int with no range check, so an unset value reads as 0 and looks the same as a
        /// genuine zero.
        /// </summary>
        public int Stock_Age { get; set; }
        public string multidelivery_yn { get; set; }
        public decimal PendWeightQty { get; set; }
        public string PrivateMarka { get; set; }
        public string THC_NEXT_LOC { get; set; }
        public string Party { get; set; }
        public string godown { get; set; }
        /// <summary>
        /// Cancelled, CancelledBy and CancelledOn are set independently, so one can be filled while
        /// the others stay null or at DateTime.MinValue.
        /// </summary>
        public string Cancelled { get; set; }
       
        public string BACode { get; set; }
        public string csgncd { get; set; }
        public string company_code { get; set; }
        /// <summary>
        /// A non-nullable DateTime cannot hold null, so a missing date shows as DateTime.MinValue
        /// unless it is assigned.
        /// </summary>
        public DateTime DRS_DT { get; set; }
        public string docksf { get; set; }
        public string Employee_code { get; set; }
        public string SP_VRNO { get; set; }
        public string SuffixFlow { get; set; }
        public string DELYPERSON { get; set; }
        public string StockType { get; set; }
        public string LocalCN_YN { get; set; }
        public string docket_mode { get; set; }
        public string BusinessType { get; set; }
        public string Curr_loc { get; set; }
        public string csgnnm { get; set; }
        /// <summary>
        /// An int, unlike the decimal codamt, so a decimal amount needs an explicit cast that drops
        /// any fraction, with 12.75 stored as 12.
        /// </summary>
        public int declcodamt { get; set; }
        public string destcd { get; set; }
        public decimal actuwt { get; set; }
        public string CSGECity { get; set; }
        public string MR { get; set; }
        public string MF { get; set; }
        public string dockno { get; set; }
        public string AWBNO { get; set; }
        public string spl_svc_req { get; set; }
        public string CSGNCity { get; set; }
        public string ctr_gpno { get; set; }
        public string pl_partner { get; set; }
        public decimal shortageqty { get; set; }
        public DateTime cdeldt { get; set; }
        public DateTime dockdt_entry { get; set; }
        public decimal codamt { get; set; }
        public DateTime MFDT { get; set; }
        public string csgnaddrcd { get; set; }
        public string NextLoc { get; set; }
        public string THC_VEHNO { get; set; }
        public decimal sp_vramt { get; set; }
        /// <summary>
        /// Package counts use mixed types here: PendPkgQty, ArrPkgQty and DelPkgQty are int, while
        /// MFPKGS and pkgsno are decimal.
        /// </summary>
        public int PendPkgQty { get; set; }
        public string Last_LOC { get; set; }
        public string Arrived { get; set; }
        public DateTime Last_Dept_DT { get; set; }
        public string loadtype { get; set; }
        public string damagereason { get; set; }
        public decimal DKT_SRNO { get; set; }
        public string detained_reason { get; set; }
        public string CSGNADDR { get; set; }
        public decimal ArrWeightQty { get; set; }
        public string Arrived_LOC { get; set; }
        public string THC { get; set; }
        public string DRSUpdated { get; set; }
        public string cod_dod { get; set; }
        public string DetainedBy { get; set; }
        public string DRS { get; set; }
        public string codno { get; set; }
        public DateTime Arrived_DT { get; set; }
        public DateTime invdt { get; set; }
        public string ba_dly_yn { get; set; }
        public int DelPkgQty { get; set; }
        public DateTime DRSUP_DT { get; set; }
        public string LS { get; set; }
        public DateTime PRSDT { get; set; }
        public int ArrPkgQty { get; set; }
        public string finalized { get; set; }
        public decimal MFPKGS { get; set; }
        public DateTime LSDT { get; set; }
        public string service_class { get; set; }
        /// <summary>
        /// An int, not a bool or a decimal amount, and it reads as 0 when never set.
        /// </summary>
        public int codcollected { get; set; }
        public DateTime docketdate { get; set; }
        public DateTime DetainedOn { get; set; }
        public string invno { get; set; }
        public string pl_costid { get; set; }
        /// <summary>
        /// A numeric field with no range check, so any int value is accepted.
        /// </summary>
        public int DepatArr { get; set; }
        public string CancelledBy { get; set; }
        public string shortagereason { get; set; }
        public string insuyn { get; set; }
        public string DKT_STATUS { get; set; }
        public string CSGEADDR { get; set; }
        public string reassign_destcd { get; set; }
        public string csgenm { get; set; }
        public string DRS_VEHNO { get; set; }
        public string trn_mod { get; set; }
        public string Billed { get; set; }
        public string FlowType { get; set; }
        public DateTime StockUpdateDT { get; set; }
        public string company_name { get; set; }
        public string DelyType { get; set; }
        public int DELY_AGE { get; set; }
        public string isdamage { get; set; }
        public string ctr_delno { get; set; }
        public string ctr_no { get; set; }
        public string party_code { get; set; }
        public string isshortage { get; set; }
        public string from_loc { get; set; }
        public string StatusCode { get; set; }
        public decimal DelWeightQty { get; set; }
        public string entryby { get; set; }
        public decimal pkgsno { get; set; }
        public string orgncd { get; set; }
        public decimal invamt { get; set; }
        public decimal MFACTUWT { get; set; }
        public decimal chrgwt { get; set; }
        public string PRS { get; set; }
        public string party_name { get; set; }
        public string csgecd { get; set; }
        /// <summary>
        /// Kept separately from DKT_STATUS, and the class never copies one into the other, so the
        /// caller must set both.
        /// </summary>
        public string DKT_STATUS_OLD { get; set; }
        public string sourcedockno { get; set; }
        public string fincmplbr { get; set; }
        /// <summary>
        /// Stored as a string, while dockdt_entry and docketdate are DateTime, and the class does
        /// no parsing or formatting between them.
        /// </summary>
        public string dockdt { get; set; }
        public string multipickup_yn { get; set; }
        public string CSGEADDRCD { get; set; }
        public string Delivered { get; set; }
        public string ba_bkg_yn { get; set; }
        /// <summary>
        /// A decimal, like shortageqty, so it can hold a fractional quantity.
        /// </summary>
        public decimal damageqry { get; set; }
        public string PRODCD { get; set; }
        public string to_loc { get; set; }
        public string DELY_PROCESS { get; set; }
        public DateTime THC_DT { get; set; }
        public DateTime CancelledOn { get; set; }
        public string doctype { get; set; }
        /// <summary>
        /// A non-nullable DateTime, like every date here, so it cannot show that no delivery has
        /// happened and reads as DateTime.MinValue until set.
        /// </summary>
        public DateTime Dely_Date { get; set; }
        public string CodeType { get; set; }
        /// <summary>
        /// CodeType and CodeDesc are separate strings, and nothing links a description to its code.
        /// </summary>
        public string CodeDesc { get; set; }
        public string CSGEPinCode { get; set; }
        public string DestStateName { get; set; }
        public string Destination_Area { get; set; }
        /// <summary>
        /// The trailing destination fields are strings with no format checks, so an empty string
        /// and null remain distinct values.
        /// </summary>
        public string ToCity { get; set; }
    }
}
