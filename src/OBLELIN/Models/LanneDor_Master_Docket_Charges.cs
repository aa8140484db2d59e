/*
 * Holds the charge figures for one docket as auto-implemented properties with no logic. These
 * cover freight, the SCHG and UCHG series, subtotal, tax and GST amounts, and bookkeeping fields.
 * No member is calculated from another, so totals such as SubTotal and DKTTOT keep whatever value
 * was assigned even when their components change. Nullable decimals let an absent charge stay
 * null, distinct from zero, while the non-nullable ones read 0 on a new instance.
 */
using System;
using System.Web;

namespace OBLELIN.Models
{
    public class LanneDor_Master_Docket_Charges
    {
       
        /// <summary>
        /// Same property name as the docket model's DOCKNO, but nothing here links the two objects,
        /// so the caller keeps them matched.
        /// </summary>
        public string DOCKNO { get; set; }
        public string RATE_TYPE { get; set; }
        public decimal? FRT_RATE { get; set; }
        public decimal? FREIGHT_CALC { get; set; }
        public decimal? FREIGHT { get; set; }
        public decimal? FOV { get; set; }
        /// <summary>
        /// Twenty-three numbered nullable decimals, SCHG01 through SCHG23, with no indexer or
        /// collection over them. Code that walks the series has to name each property or reach them
        /// by reflection.
        /// </summary>
        public decimal? SCHG01 { get; set; }
        public decimal? SCHG02 { get; set; }
        public decimal? SCHG03 { get; set; }
        public decimal? SCHG04 { get; set; }
        public decimal? SCHG05 { get; set; }
        public decimal? SCHG06 { get; set; }
        public decimal? SCHG07 { get; set; }
        public decimal? SCHG08 { get; set; }
        public decimal? SCHG09 { get; set; }
        public decimal? SCHG10 { get; set; }
        public decimal? SCHG11 { get; set; }
        public decimal? SCHG12 { get; set; }
        public decimal? SCHG13 { get; set; }
        public decimal? SCHG14 { get; set; }
        public decimal? SCHG15 { get; set; }
        public decimal? SCHG16 { get; set; }
        public decimal? SCHG17 { get; set; }
        public decimal? SCHG18 { get; set; }
        public decimal? SCHG19 { get; set; }
        public decimal? SCHG20 { get; set; }
        public decimal? SCHG21 { get; set; }
        public decimal? SCHG22 { get; set; }
        public decimal? SCHG23 { get; set; }

        /// <summary>
        /// A second numbered series of ten, UCHG01 through UCHG10, kept apart from the SCHG series,
        /// with the same null-versus-zero behaviour.
        /// </summary>
        public decimal? UCHG01 { get; set; }
        public decimal? UCHG02 { get; set; }
        public decimal? UCHG03 { get; set; }
        public decimal? UCHG04 { get; set; }
        public decimal? UCHG05 { get; set; }
        public decimal? UCHG06 { get; set; }
        public decimal? UCHG07 { get; set; }
        public decimal? UCHG08 { get; set; }
        public decimal? UCHG09 { get; set; }
        public decimal? UCHG10 { get; set; }


        public decimal? SubTotal { get; set; }
        public decimal? SVCTAX { get; set; }
        public decimal? CESS { get; set; }
        /// <summary>
        /// Non-nullable, unlike SubTotal above, so DKTTOT reads 0 on a new instance while SubTotal
        /// reads null.
        /// </summary>
        public decimal DKTTOT { get; set; }
        public decimal? hedu_cess { get; set; }
        public decimal P01Amount { get; set; }
        public decimal P03Amount { get; set; }
        public decimal SVCTAX_Rate { get; set; }
        public decimal? BalanceAmount { get; set; }
        public DateTime? LASTEDITDATE { get; set; }
        public string Comments { get; set; }
        public string savedby { get; set; }
        public DateTime? savingdate { get; set; }
        public string EditModule { get; set; }
        public decimal? Discount { get; set; }
        /// <summary>
        /// Both of these bools also exist on the docket model. The two copies are separate, and
        /// nothing here copies one into the other.
        /// </summary>
        public bool? SurChgExcludefrom27dec14 { get; set; }
        public bool? IsAdditionalAmountAdd { get; set; }
        public decimal? AddtionalCharge { get; set; }
        public decimal? LessCharge { get; set; }
        public decimal? FovRate { get; set; }
        public decimal? SurChargeRate { get; set; }
        public string CFRWAYBILLNO { get; set; }
        public decimal? CFRWAYBILLAMT { get; set; }
        public decimal? CFRTOTALWAYBILLAMT { get; set; }
        public decimal? CFRWAYBILLSeriviceTax { get; set; }
        public decimal? TollTaxPer { get; set; }
        public decimal? TollTaxCharge { get; set; }
        public decimal? OtherServiceTaxPer { get; set; }
        public decimal? OtherServiceTaxAmt { get; set; }
        public decimal? OtherServiceSubTotal { get; set; }
        public decimal? TransportationTotalAmt { get; set; }
        public decimal? OtherServiceTotalAmt { get; set; }
        public decimal? OtherServiceDiscount { get; set; }
        public decimal? TransportationDiscount { get; set; }
        public string WriteOffComment { get; set; }
        public decimal? ExtraGoodsValue { get; set; }
        public decimal? ExtraFovAmt { get; set; }
        public decimal? ExtraFovPer { get; set; }
        public bool? IsServiceTaxExempted { get; set; }
        public bool? IsSurChargesExempted { get; set; }
        public string ManualInvoiceNo { get; set; }
        public DateTime? ManualInvoiceDate { get; set; }
        public bool? IsFromPRQ { get; set; }
        /// <summary>
        /// Rate and Volume are strings, unlike the decimal FRT_RATE, so any arithmetic on them
        /// needs parsing first.
        /// </summary>
        public string Rate { get; set; }

        public string Volume { get; set; }
        public DateTime? WayBillDate { get; set; }
        public bool? IsFromTab { get; set; }
        public decimal? FOVRate2 { get; set; }
        public decimal? SbcRate { get; set; }
        public decimal? SBCess { get; set; }
        public decimal? FOVCalculated { get; set; }
        public decimal? KKCRate { get; set; }
        public decimal? KKCAmount { get; set; }
        public decimal? GreenTax { get; set; }
        public string stax_paidby { get; set; }
        public string GSTType { get; set; }
        /// <summary>
        /// A plain bool with plain decimal rates and amounts, so with GST unset these read false
        /// and 0. The class does not compute an amount from its rate: a CGSTRate of 9 on a taxable
        /// value of 1000 still leaves CGSTAmount at 0 until a caller sets 90.
        /// </summary>
        public bool IsGSTApplied { get; set; }
        public decimal IGSTRate { get; set; }
        public decimal IGSTAmount { get; set; }
        public decimal CGSTRate { get; set; }
        public decimal CGSTAmount { get; set; }
        public decimal SGSTRate { get; set; }
        public decimal SGSTAmount { get; set; }
        public decimal UTGSTRate { get; set; }
        public decimal UTGSTAmount { get; set; }
        /// <summary>
        /// edd and codamt are strings here, while the docket model stores EDD_Date as a DateTime
        /// and codamt as a decimal?, so moving values between the models needs explicit parsing or
        /// formatting.
        /// </summary>
        public string edd { get; set; }
        public string billedat { get; set; }
        public string staxregno { get; set; }
        public string codamt { get; set; }

    }
}
