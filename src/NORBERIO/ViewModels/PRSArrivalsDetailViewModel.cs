/*
 * Carries arrival details for a PDCNO, all as strings: rate type, unloading party, loading charge,
 * MaxLimit, rate, arrival time, and the new vendor's code and name.
 */
namespace NORBERIO.ViewModels
{
    public class PRSArrivalsDetailViewModel
    {
        public string PDCNO { get; set; }
        public string RateType { get; set; }
        public string UnloadBy { get; set; }
        public string LoadingCharge { get; set; }
        public string MaxLimit { get; set; }
        public string Rate { get; set; }
        public string ArrivalDT { get; set; }
        public string VendorCode_new { get; set; }
        public string VendorName_new { get; set; }
    }
}
