/*
 * Carries contract values as public auto-properties with no logic, so it only moves data between
 * callers; no setter checks its input, so nothing keeps a lower limit below its upper limit or a
 * rate above zero.
 */
namespace GallaVex.Models
{
    public class ContractKeys
    {
        public string ContractID { get; set; }
        public string TransMode { get; set; }
        public double FreightCharge { get; set; }
        public double FreightRate { get; set; }
        public string RateType { get; set; }
        public int TRDays { get; set; }
        public string InvoiceRateApplay { get; set; }
        public double InvoiceRate { get; set; }
        /// <summary>
        /// Flag and type fields are plain strings, so any accepted values are decided by the code
        /// that reads them.
        /// </summary>
        public string FlagProrata { get; set; }
        public string FlagProceed { get; set; }
        public string Description { get; set; }
        public string MinFreightType { get; set; }
        public string MinFreightBase { get; set; }
        public double MinFreightBaseRate { get; set; }
        public double MinFreightRate { get; set; }
        public double FreightRateLowerLimit { get; set; }
        public double FreightRateUpperLimit { get; set; }
        public double MinSubTotal { get; set; }
        public double SubTotalLowerLimit { get; set; }
        public double SubTotalUpperLimit { get; set; }
        public string FlagFreight { get; set; }
        public string FlagSutotal { get; set; }
    }
}
