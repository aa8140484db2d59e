/*
 * Describes a contract's freight slab header: slab code and range, rate, matrix and contract
 * types, MIN_ODACHRG, an ESS code with its own range, trdays, and six slab values.
 */
namespace GallaVex.Models
{
    public class lannedor_custcontract_frtmatrix_slabhdr
    {
        public string slab_code { get; set; }
        /// <summary>
        /// The slab bounds are strings, so comparing them as text puts "10" before "9"; parse them
        /// before ordering slabs.
        /// </summary>
        public string slab_from { get; set; }
        public string slab_to { get; set; }
        public string rate_type { get; set; }
        public string ContractId { get; set; }
        public string Custcode { get; set; }
        public string matrix_type { get; set; }
        public string contract_type { get; set; }
        public string MIN_ODACHRG { get; set; }
        public string ESS_code { get; set; }
        public string ESS_from { get; set; }
        public string ESS_to { get; set; }
        public string trdays { get; set; }
        public string Slab1 { get; set; }
        public string Slab2 { get; set; }
        public string Slab3 { get; set; }
        public string Slab4 { get; set; }
        public string Slab5 { get; set; }
        public string Slab6 { get; set; }
    }
}
