/*
 * Describes one freight matrix row of a customer contract: from, to and billing locations, rate
 * and rate type, trdays, charge and base codes, and six slab values, all as strings.
 */
namespace GallaVex.Models
{
    public class Lannedor_CustContract_FRTMatrix_SingleSlab
    {
        /// <summary>
        /// FromLoc and toloc are separate from from_loccode and to_loccode; under DataRowToObject,
        /// each is filled only from the column of its own name.
        /// </summary>
        public string FromLoc { get; set; }
        public string toloc { get; set; }
        public string BillLoc { get; set; }
        public string rate { get; set; }
        public string ratetype { get; set; }
        public string trdays { get; set; }
        public string trans_type { get; set; }
        public string srno { get; set; }
        public string PinCode { get; set; }
        public string chargetype { get; set; }
        public string basecode1 { get; set; }
        public string basecode2 { get; set; }
        public string basedon1 { get; set; }
        public string basedon2 { get; set; }
        public string contractid { get; set; }
        public string chargecode { get; set; }
        public string slab_code { get; set; }
        /// <summary>
        /// Slab1 to Slab6 are six fixed properties, so a row has room for six slab values and no
        /// more.
        /// </summary>
        public string Slab1 { get; set; }
        public string Slab2 { get; set; }
        public string Slab3 { get; set; }
        public string Slab4 { get; set; }
        public string Slab5 { get; set; }
        public string Slab6 { get; set; }
        public string from_loccode { get; set; }
        public string to_loccode { get; set; }
        public string TransMode { get; set; }
        public string FTL { get; set; }
        public string OldFTLType { get; set; }
    }
}
