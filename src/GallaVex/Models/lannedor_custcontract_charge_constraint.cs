/*
 * Sets out how one charge applies under a contract: its code and name, varybyloc, an operator and
 * a rate, the use_ range together with the transport and rate types it applies to, its basis, slab
 * type and charge type.
 */
namespace GallaVex.Models
{
    public class lannedor_custcontract_charge_constraint
    {
        public string chargecode { get; set; }
        public string chargename { get; set; }
        public string varybyloc { get; set; }
        public string operator1 { get; set; }
        public string chargerate { get; set; }
        public string use_from { get; set; }
        public string use_to { get; set; }
        public string use_trans_type { get; set; }
        public string use_rate_type { get; set; }
        public string basedon { get; set; }
        public string slab_type { get; set; }
        public string contractid { get; set; }
        public string chargetype { get; set; }
    }
}
