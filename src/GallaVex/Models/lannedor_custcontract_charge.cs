/*
 * Identifies a customer contract by contractid and Custcode, with its transport, matrix, rate and
 * service types, all as strings.
 */
namespace GallaVex.Models
{
    public class lannedor_custcontract_charge
    {
        public string contractid { get; set; }
        public string Custcode { get; set; }
        public string trans_type { get; set; }
        public string matrix_type { get; set; }
        public string rate_type { get; set; }
        public string service_type { get; set; }
    }
}
