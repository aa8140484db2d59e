/*
 * Plain data holder for a serial number, decimal start and end values, a decimal rate and an entry
 * user, plus a nested list of the same type.
 */
using System.Collections.Generic;

namespace GallaVex.Models
{
    /// <summary>
    /// Summary description for LORVELOR_PDC_Attached_Vendor_Kg_Rate
    /// </summary>
    public class LORVELOR_PDC_Attached_Vendor_Kg_Rate
    {
        public int Srno { get; set; }
        public decimal StartW { get; set; }
        public decimal EndW { get; set; }
        public decimal Rate { get; set; }
        public string EntryBy { get; set; }

        /// <summary>
        /// No constructor sets this list, so it stays null until a caller assigns it.
        /// </summary>
        public List<LORVELOR_PDC_Attached_Vendor_Kg_Rate> ListPAVKR { get; set; }
    }
}
