/*
 * Records a handling charge under a contract, with the type, loading party, rate type and entry
 * details as text, and Rate, Wt_Pkg, TotalCharge and MaxAmount as decimals.
 */
namespace GallaVex.Models
{
    public class lannedor_HandlingCharge
    {
        public string ContractId { get; set; }
        public string Type { get; set; }
        public string ContractType { get; set; }
        public string LoadingBy { get; set; }
        public string RateType { get; set; }
        public decimal Rate { get; set; }
        public decimal Wt_Pkg { get; set; }
        public decimal TotalCharge { get; set; }
        public decimal MaxAmount { get; set; }
        public string EntryBy { get; set; }
        public string EntryDate { get; set; }
    }
}
