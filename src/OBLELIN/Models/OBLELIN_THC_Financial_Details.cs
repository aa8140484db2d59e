/*
 * Holds the money figures, advance and balance payment records, vouchers, tax amounts and loading
 * details carried alongside a THCNO and THCSF pair, as plain auto-properties with no logic, checks
 * or defaults of their own. Values are only stored and read back, so any totals or consistency
 * between fields are left to the code that fills and reads an instance. Nullable members can
 * report that no value was given, while the non-nullable ones fall back to the language defaults
 * of 0, false or DateTime.MinValue.
 */
using System;
using System.Web;

namespace OBLELIN.Models
{
    public class OBLELIN_THC_Financial_Details
    {
        public string THCNO { get; set; }

        public string THCSF { get; set; }

        public string ContractType { get; set; }

        /// <summary>
        /// Decimal? lets an amount be null, which stays distinct from zero; C# lifted arithmetic
        /// makes any sum over a null operand null, so for example ContractAmount 100 plus a null
        /// TotalCharges gives null, not 100.
        /// </summary>
        public Decimal? ContractAmount { get; set; }

        public Decimal? StandardContractAmount { get; set; }

        public Decimal? TotalCharges { get; set; }

        public Decimal? NetAmount { get; set; }

        public Decimal? AdvanceAmount { get; set; }

        public Decimal? PendingAdvanceAmount { get; set; }

        public Decimal? CollectedAdvanceAmount { get; set; }

        public string AdvanceLocation { get; set; }

        public Decimal? AdvanceAmountPaid { get; set; }

        public Decimal? AdvanceAmountPending { get; set; }

        /// <summary>
        /// A plain bool, so an instance whose flag was never set reads false and cannot be told
        /// apart from an explicit "not paid"; the same holds for IsBalancePaid below.
        /// </summary>
        public bool IsAdvancePaid { get; set; }

        /// <summary>
        /// Nullable DateTime, so a missing paid-on date is null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? AdvancePaidOn { get; set; }

        public string AdvancePaidBy { get; set; }

        public string AdvanceVoucherNo { get; set; }

        public DateTime? AdvanceVoucherDate { get; set; }

        public string AdvanceCollMode { get; set; }

        public string AdvanceChequeNo { get; set; }

        public DateTime? AdvanceChequeDate { get; set; }

        public string AdvanceLedger { get; set; }

        public Decimal? BalanceAmount { get; set; }

        public Decimal? PendingBalanceAmount { get; set; }

        public Decimal? CollectedBalanceAmount { get; set; }

        public string BalanceLocation { get; set; }

        public Decimal? BalanceAmountPaid { get; set; }

        public Decimal? BalanceAmountPending { get; set; }

        public string BalanceCollMode { get; set; }

        public string BalanceChequeNo { get; set; }

        public DateTime? BalanceChequeDate { get; set; }

        public string BalanceLedger { get; set; }

        public bool IsBalancePaid { get; set; }

        public DateTime? BalancePaidOn { get; set; }

        public string BalancePaidBy { get; set; }

        public string BalanceVoucherNo { get; set; }

        public DateTime? BalanceVoucherDate { get; set; }

        public string SCDebitVoucher { get; set; }

        public Decimal? SCDebitVoucherAmount { get; set; }

        public string SCCreditVoucher { get; set; }

        public Decimal? SCCreditVoucherAmount { get; set; }

        public string FianacialRemark { get; set; }

        public string FianacialStatus { get; set; }

        public string Narration { get; set; }

        public string PANNO { get; set; }

        public string VendorBillNo { get; set; }

        public Decimal? CENVATRATE { get; set; }

        public Decimal? CENVATAMT { get; set; }

        public Decimal? ServiceTaxAmount { get; set; }

        public Decimal? TotalBill { get; set; }

        public string InvoiceNo { get; set; }

        public string WayBillNo { get; set; }

        /// <summary>
        /// bool? has three states, so a check like DFRClosed == true treats both null and false as
        /// not closed.
        /// </summary>
        public bool? DFRClosed { get; set; }

        public string DFRClosedBy { get; set; }

        public DateTime?  DFRClosedDate { get; set; }

        /// <summary>
        /// Unlike the Decimal? amounts above, these tax figures are non-nullable and read 0 when
        /// unset; combining one with a Decimal? field in arithmetic yields a decimal? result.
        /// </summary>
        public decimal TotalTDSAmount { get; set; }

        public decimal AdvanceTDSAmount { get; set; }

        public decimal BalanceTDSAmount { get; set; }

        public decimal TDSPercent { get; set; }

        public decimal AdvanceAmountWOTDS { get; set; }

        public decimal BalanceAmountWOTDS { get; set; }

        public string Comment { get; set; }

        /// <summary>
        /// These four tax figures are Decimal? again, so they can be null, whereas TotalTDSAmount
        /// and its siblings above always hold a number.
        /// </summary>
        public Decimal? PendingAdvanceTDSAmount { get; set; }

        public Decimal? CollectedAdvanceTDSAmount { get; set; }

        public Decimal? PendingBalanceTDSAmount { get; set; }

        public Decimal? CollectedBalanceTDSAmount { get; set; }

        /// <summary>
        /// Nullable flag: null, false and true are all distinct values here.
        /// </summary>
        public bool? IsFromPRQ { get; set; }


        /// <summary>
        /// Loadingcharge, Rate, MaxLimit and hdnRate are non-nullable decimals and read 0 when not
        /// set; nothing in this class compares Rate against MaxLimit.
        /// </summary>
        public decimal Loadingcharge { get; set; }

        public string LoadedRateType { get; set; }
        public string LoadedBy { get; set; }

        public decimal Rate { get; set; }

        public decimal MaxLimit { get; set; }
        public string VendorCode { get; set; }
        public bool IsMonthly { get; set; }

        public string VendName { get; set; }

        public decimal hdnRate { get; set; }

        public bool IsMathadi { get; set; }
        public string MathadiSlipNo { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so when IsMathadi is false and no date is set it still holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime MathadiDate { get; set; }

        public decimal MathadiAmt { get; set; }
        public string Is_Local_ODA_id { get; set; }
        public string Check_Dockno { get; set; }
        /// <summary>
        /// Type and AttachedRateType are plain ints that default to 0; no set of allowed values is
        /// defined or checked in this class.
        /// </summary>
        public int Type { get; set; }
        public int AttachedRateType { get; set; }
    }
}
