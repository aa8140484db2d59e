/*
 * One risk-type slab row: slabfrom to slabto, with its fovrate and rate type, as strings.
 */
namespace GallaVex.Models
{
    public class lannedor_custcontract_fovmatrix
    {
        public string risktype { get; set; }
        public string slabfrom { get; set; }
        public string slabto { get; set; }
        public string fovrate { get; set; }
        public string ratetype { get; set; }
    }
}
