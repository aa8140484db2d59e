/*
 * Carries one docket record as a flat set of auto-implemented properties with no methods, no
 * constructor logic and no validation, so any value can be stored, including null strings and
 * default dates. Values stay in whatever form the caller assigns. Nothing in the class converts
 * between related members, such as the DateTime DOCKDT and the strings dockdate and ddmmyydockdt,
 * or the bool IsVolumetric and the string flagvolumetric. It shares the DOCKNO property name with
 * the charges, invoice and document models, but it holds no reference to any of them.
 */
using System;
using System.Web;

namespace OBLELIN.Models
{
    public class LanneDor_Master_Docket
    {
        /// <summary>
        /// A plain string with no length or format check, and it is null on a new instance until a
        /// caller assigns it.
        /// </summary>
        public string DOCKNO { get; set; }
        public string DOCKSF { get; set; }
        /// <summary>
        /// DateTime rather than DateTime?, so an instance that never had this set reads as
        /// DateTime.MinValue instead of null. The same holds for CDELDT, DOCKDT_Entry, insupldt,
        /// EDD_Date and SDD_Date, so a caller cannot tell "unset" from a real value without its own
        /// check.
        /// </summary>
        public DateTime DOCKDT { get; set; }
        public string ORGNCD { get; set; }
        public string DESTCD { get; set; }
        /// <summary>
        /// Stored apart from DESTCD, so setting one leaves the other unchanged and the two can hold
        /// different codes at once.
        /// </summary>
        public string REASSIGN_DESTCD { get; set; }
        public string from_loc { get; set; }
        public string to_loc { get; set; }
        public string dly_loc { get; set; }
        public DateTime CDELDT { get; set; }
        public string PAYBAS { get; set; }
        /// <summary>
        /// Nullable, so an absent value stays distinct from zero. A count never supplied stays
        /// null, while an explicit 0 is kept as 0. ACTUWT and CHRGWT follow the same rule, and the
        /// class does not relate them to each other.
        /// </summary>
        public decimal? PKGSNO { get; set; }
        public decimal? ACTUWT { get; set; }
        public decimal? CHRGWT { get; set; }
        public string PRODCD { get; set; }
        public string spl_svc_req { get; set; }
        public string stax_paidby { get; set; }
        public string stax_regno { get; set; }
        public string Service_Class { get; set; }
        public string ftl_types { get; set; }
        public string fincmplbr { get; set; }
        public string CSGNCD { get; set; }
        public string CSGNNM { get; set; }
        public string CSGNADDR { get; set; }
        public string CSGNCity { get; set; }
        public string CSGNPinCode { get; set; }
        public string CSGNTeleNo { get; set; }
        public string CSGNEmail { get; set; }
        public string CSGECD { get; set; }
        public string CSGENM { get; set; }
        public string CSGEADDR { get; set; }
        public string CSGECity { get; set; }
        public string CSGEPinCode { get; set; }
        public string CSGETeleNo { get; set; }
        public string CSGEEmail { get; set; }
        public string PARTY_CODE { get; set; }
        public string privatemark { get; set; }
        public string tpnumber { get; set; }
        public string TRN_MOD { get; set; }
        public string COD_DOD { get; set; }
        public string CFT_YN { get; set; }
        public string DIPLOMAT { get; set; }
        public string DACC_YN { get; set; }
        public string LocalCN_YN { get; set; }
        public string Part { get; set; }
        public string Pickup_Dely { get; set; }
        public string UGC { get; set; }
        public string permit_yn { get; set; }
        public string permit_recvd_at { get; set; }
        /// <summary>
        /// The permit dates are nullable, unlike DOCKDT_Entry below, so a docket without permit
        /// data can leave them null. Nothing here ties them to the value of permit_yn or
        /// permit_recvd_at.
        /// </summary>
        public DateTime? permitdt { get; set; }
        public DateTime? permit_recvd_dt { get; set; }
        public string Permit_No { get; set; }
        public DateTime? permit_validity_dt { get; set; }
        public DateTime DOCKDT_Entry { get; set; }
        public string ENTRYBY { get; set; }
        public DateTime? LastEditDate { get; set; }
        public string LastEditBy { get; set; }
        public DateTime? tohub_dest_reassigndt { get; set; }
        public string PKGSTY { get; set; }
        public string insuyn { get; set; }
        public string insupl { get; set; }
        public DateTime insupldt { get; set; }
        public string codno { get; set; }
        public string ctr_no { get; set; }
        public string modvat_encl { get; set; }
        public string modvat_no { get; set; }
        public decimal? tot_modvat { get; set; }
        public decimal? tot_covers { get; set; }
        public decimal? Codchrg { get; set; }
        public decimal? codamt { get; set; }
        public string businesstype { get; set; }
        public string loadtype { get; set; }
        public string entrysheetno { get; set; }
        public string obdno { get; set; }
        public string Bacode { get; set; }
        public string dopino { get; set; }
        public string edited { get; set; }
        public string editinfo { get; set; }
        /// <summary>
        /// A non-nullable decimal, so an unset instance reads 0, which cannot be told apart from an
        /// assigned 0. The int Srno further down is a separate member with its own value.
        /// </summary>
        public decimal DKT_SRNO { get; set; }
        public string stax_exmpt_yn { get; set; }
        public string party_as { get; set; }
        public string sourcedockno { get; set; }
        /// <summary>
        /// multiplepickup_yn and multipickup_yn, and multipledelivery_yn and multidelivery_yn, are
        /// four separate properties, and flagmultipickup and flagmultidelivery at the end are two
        /// more. Writing one of them does not update any of the others.
        /// </summary>
        public string multiplepickup_yn { get; set; }
        public string multipledelivery_yn { get; set; }
        public string doctype { get; set; }
        public string multidelivery_yn { get; set; }
        public string multipickup_yn { get; set; }
        public string ctr_gpno { get; set; }
        public string ctr_delno { get; set; }
        public string pl_partner { get; set; }
        /// <summary>
        /// A plain decimal, unlike the nullable amounts such as Codchrg and codamt, so it reads 0
        /// until set.
        /// </summary>
        public decimal oct_amt { get; set; }
        public string csgnaddrcd { get; set; }
        public string csgeaddrcd { get; set; }
        public string manual_dockno { get; set; }
        public string local_stax_regno { get; set; }
        public string pl_costid { get; set; }
        public string pl_costid_reason { get; set; }
        public string company_code { get; set; }
        public string hday_appl_yn { get; set; }
        public string csgnmobile { get; set; }
        public string csgemobile { get; set; }
        public string quot_no { get; set; }
        public string agnd_no { get; set; }
        public string party_name { get; set; }
        public string Primary_Company_DockNO { get; set; }
        public string hday_booked_yn { get; set; }
        public string cutoff_applied_yn { get; set; }
        public string EngineNo { get; set; }
        public string ModelNo { get; set; }
        public string GPSNo { get; set; }
        public string CSGNTinNo { get; set; }
        public string CSGNCSTNo { get; set; }
        public string CSGETinNo { get; set; }
        public string CSGECSTNo { get; set; }
        public string TAMNo { get; set; }
        public string ChassisNo { get; set; }
        public string FlagAdvanceReceived { get; set; }
        public string P03BillLoc { get; set; }
        public string Industry { get; set; }
        public string VehicleNo { get; set; }
        public string EMPLOYER_PRINCIPAL { get; set; }
        public string STAX_REMOVE_REMARK { get; set; }
        public string DocketMode { get; set; }
        public string GCType { get; set; }
        public string InternationalType1 { get; set; }
        public string InternationalType2 { get; set; }
        public string DomesticType { get; set; }
        /// <summary>
        /// A bool? has three storable states: null, true and false. IsMVCPortal further down is a
        /// plain bool and reads false until it is set.
        /// </summary>
        public bool? IsNewPortal { get; set; }
        public decimal? PFQTY { get; set; }
        public decimal? FBQTY { get; set; }
        public string IsGenFromNew { get; set; }
        public string CFRNO { get; set; }
        public bool? IsDefenceGC { get; set; }
        public string UpdateComments { get; set; }
        public bool? IsSafeEx { get; set; }
        /// <summary>
        /// An int, so it cannot hold fractional values. CFTTOT and CFTWtRatio further down are
        /// separate decimals, and the class computes none of them from another.
        /// </summary>
        public int? CFT { get; set; }
        public int? DKTGenerationType { get; set; }
        /// <summary>
        /// Each of these nullable bools is independent. The class attaches no default beyond null
        /// and no link to any other member.
        /// </summary>
        public bool? SurChgExcludefrom27dec14 { get; set; }
        public bool? IsAdditionalAmountAdd { get; set; }
        public bool? NewSvcTaxRule1Apr15 { get; set; }
        public string TrnServiceType { get; set; }
        public bool? IsTSIncomeAccouting { get; set; }
        public bool? SurChgRemoveOn7May2015 { get; set; }
        public bool IsMVCPortal { get; set; }
        public bool? IsDevidedBill { get; set; }
        public bool? ManuallyPassAccouting07Aug15 { get; set; }
        /// <summary>
        /// The class does not derive any of these quantities from one another. For example, setting
        /// FBQTY to 10 and FBRECEIVEQTY to 4 leaves FBBALQTY at whatever it held before, which is
        /// null on a new instance. The PF, LED and BIKESTAND groups behave the same way.
        /// </summary>
        public decimal? FBRECEIVEQTY { get; set; }
        public decimal? PFRECEIVEQTY { get; set; }
        public decimal? FBBALQTY { get; set; }
        public decimal? PFBALQTY { get; set; }
        public decimal? LEDQTY { get; set; }
        public decimal? LEDRECEIVEQTY { get; set; }
        public decimal? LEDBALQTY { get; set; }
        public decimal? BIKESTANDQTY { get; set; }
        public decimal? BIKESTANDRECEIVEQTY { get; set; }
        public decimal? BIKESTANDBALQTY { get; set; }
        public string UpdateModuleName { get; set; }
        /// <summary>
        /// Stored separately from the bool IsVolumetric and the string flagvolumetric, so a weight
        /// can be present while either of those says otherwise.
        /// </summary>
        public decimal? VolumatricWeight { get; set; }
        public bool? NewSTaxRuleOn08Oct2015 { get; set; }
        public string IDProofName { get; set; }
        public string IDProofNo { get; set; }
        public bool? IsNewSTaxRuleOn15Nov2015 { get; set; }
        public string TreatMent { get; set; }
        public bool? IsFromPRQ { get; set; }
        public bool? MiscOriginCarpenter { get; set; }
        public bool? MiscOriginPlumber { get; set; }
        public bool? MiscOriginElectrician { get; set; }
        public decimal? TarpetAlmerahQty { get; set; }
        public decimal? FridgeQTY { get; set; }
        public decimal? WashingMachineQTY { get; set; }
        public bool? IsFromTab { get; set; }
        public decimal? InvAmt1 { get; set; }
        public decimal? InvAmt2 { get; set; }
        public bool? ISFOV_6Feb2016 { get; set; }
        public bool? IS100KMRULE { get; set; }
        public string SerialNo { get; set; }
        public string SKUID { get; set; }
        /// <summary>
        /// From here on, many members are plain value types that read false or 0 when unset, so a
        /// TotalKM of 0 or an IsODA of false cannot be told apart from a value never assigned.
        /// </summary>
        public bool chkDDL { get; set; }
        public int TotalKM { get; set; }
        public string EntryType { get; set; }
        public bool IsVolumetric { get; set; }
        public bool IsCODDOD { get; set; }
        public bool IsODA { get; set; }
        public bool IsDACC { get; set; }
        public bool IsLocalDocket { get; set; }
        public bool IsStaxExemp { get; set; }
        public decimal? StaxExceedLimit { get; set; }
        public decimal? CFTWtRatio { get; set; }
        public decimal? CFTTOT { get; set; }
        public decimal? DECVAL { get; set; }
        public string VolMeasureType { get; set; }
        public string CFTWeightType { get; set; }
        public string ContractId { get; set; }
        public string ChargeRule { get; set; }
        public string ChargeSubRule { get; set; }
        public string BaseCode1 { get; set; }
        public string BaseCode2 { get; set; }
        public string ContractDepth { get; set; }
        public string FlagProceed { get; set; }
        public string MinFreightType { get; set; }
        public string FLAG_Freight { get; set; }
        public string FLAG_Subtotal { get; set; }
        public string MinFreightBas { get; set; }
        /// <summary>
        /// SubTotalUpperLimit and SubTotalLowerLimit are independent decimals with no ordering
        /// check, so the class accepts a lower limit above the upper one. The same holds for the
        /// freight rate limits and for MinFuleCharge against MaxFuelCharge.
        /// </summary>
        public decimal MinFreightBasRate { get; set; }
        public decimal SubTotalUpperLimit { get; set; }
        public decimal SubTotalLowerLimit { get; set; }
        public decimal MinSubtotal { get; set; }
        public decimal FreightRateUpperLimit { get; set; }
        public decimal FreightRateLowerLimit { get; set; }
        public decimal MinFreightRate { get; set; }
        public string FuelRateType { get; set; }
        public decimal FuelRate { get; set; }
        public decimal MinFuleCharge { get; set; }
        public decimal MaxFuelCharge { get; set; }
        public string CODRateType { get; set; }
        public decimal Min_CODCharged { get; set; }
        public decimal CODCharged { get; set; }
        public string DACCRateType { get; set; }
        public decimal DACCCharged { get; set; }
        public decimal Min_DACCCharged { get; set; }
        public decimal DKTDACCCharges { get; set; }
        public decimal DKTDACCAmount { get; set; }
        public decimal TRDays { get; set; }
        public string FlagStaxBifer { get; set; }
        public string FlagRoundOff { get; set; }
        public string FLAG_PRORATA { get; set; }
        /// <summary>
        /// These strings sit beside the bools IsVolumetric, IsCODDOD, IsODA, IsLocalDocket and
        /// IsDACC but are stored separately. Setting IsODA to true leaves flagoda unchanged, so
        /// code that reads one form relies on whoever filled that same form.
        /// </summary>
        public string flagvolumetric { get; set; }
        public string flagcoddod { get; set; }
        public string flagoda { get; set; }
        public string flaglocal { get; set; }
        public string flagdacc { get; set; }
        public string ftltype { get; set; }
        /// <summary>
        /// Text kept apart from DOCKDT. Nothing parses it or formats DOCKDT into it, so the two can
        /// disagree, and the same goes for ddmmyydockdt.
        /// </summary>
        public string dockdate { get; set; }
        public bool IsCheck { get; set; }
        public string ReasonCode { get; set; }
        public int id { get; set; }
        public DateTime EDD_Date { get; set; }
        public DateTime SDD_Date { get; set; }
        public decimal KM_From_Location { get; set; }
        public string Is_ODA_Apply { get; set; }
        /// <summary>
        /// Plain decimal amounts that share a name stem with COD_DOD, DACC_YN, IsCODDOD and IsDACC,
        /// but they are stored separately from all of them and read 0 until set.
        /// </summary>
        public decimal COD { get; set; }
        public decimal DACC { get; set; }
        public string MailId { get; set; }
        public string ODAFlag { get; set; }
        public string Is_EDDDays_Apply { get; set; }
        public string TicketNo { get; set; }
        public string ReferenceNo { get; set; }
        public string MailId1 { get; set; }
        public string MailId2 { get; set; }
        public string COD_DOC_Cancel { get; set; }
        public string DACC_Cancel { get; set; }
        public string OriginStateCode { get; set; }
        public string OriginStateName { get; set; }
        /// <summary>
        /// IsUnionTeritory below is its own bool, and the class does not derive it from
        /// IsOriginUnionTerritory or IsDestUnionTerritory.
        /// </summary>
        public bool IsOriginUnionTerritory { get; set; }
        public string DestStateCode { get; set; }
        public string DestStateName { get; set; }
        public bool IsDestUnionTerritory { get; set; }
        public bool IsUnionTeritory { get; set; }
        public string Origin_Area { get; set; }
        public string Destination_Area { get; set; }
        public string CustGSTNo { get; set; }
        public string CustGSTState { get; set; }
        public string CSGECustGSTNo { get; set; }
        public string CSGECustGSTState { get; set; }
        public bool IsCompletion { get; set; }
        public string BillingState { get; set; }
        public string ORGN_DEST { get; set; }
        public bool IsHOVerified { get; set; }
        public string EWayBillNo { get; set; }
        /// <summary>
        /// Nullable here, whereas the invoice model declares its EWayBillExpiredDate as a
        /// non-nullable DateTime, so copying from this member to that one needs a fallback for
        /// null.
        /// </summary>
        public DateTime? EWayBillExpiredDate { get; set; }
        public decimal EWayInvoicevalue { get; set; }
        public bool ISCounterPickUpPRS { get; set; }
        public bool ISCounterDelivery { get; set; }
        public bool Retailsd { get; set; }
        /// <summary>
        /// A string, while EWayInvoicevalue above is a decimal. They are separate members, so the
        /// string is not kept in step with the number.
        /// </summary>
        public string EwayInvoiceVAL { get; set; }
        public string BranchType { get; set; }
        public string PRQ_Customer { get; set; }
        public int Srno { get; set; }
        public string IsDockType { get; set; }
        public string ddmmyydockdt { get; set; }
        /// <summary>
        /// C# property names are case-sensitive, so DOCTYP here and doctype further up are two
        /// distinct members with separate values.
        /// </summary>
        public string DOCTYP { get; set; }
        public string risktype { get; set; }
        public string flagpermit { get; set; }
        public string flagmultipickup { get; set; }
        public string flagmultidelivery { get; set; }
        /// <summary>
        /// Independent of hday_appl_yn and hday_booked_yn, and none of the three is set from
        /// another.
        /// </summary>
        public string flaghdayadded { get; set; }
    }
}
