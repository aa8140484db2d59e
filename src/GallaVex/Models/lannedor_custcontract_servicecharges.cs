/*
 * Holds a contract's service settings: gstpaidby, transport type, a zone flag, and the cutoff in
 * transit days, hours and minutes.
 */
namespace GallaVex.Models
{
    public class lannedor_custcontract_servicecharges
    {
        public string gstpaidby { get; set; }
        public string contractid { get; set; }
        public string trans_type { get; set; }
        public string isNewZoneContractApplied { get; set; }
        /// <summary>
        /// The cutoff values are numbers: the days are an int, and the hours and minutes are
        /// decimals.
        /// </summary>
        public int cutoff_trdays { get; set; }
        public decimal cutoff_hrs { get; set; }
        public decimal cutoff_min { get; set; }
    }
}
