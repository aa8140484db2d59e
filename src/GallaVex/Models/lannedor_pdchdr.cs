/*
 * Holds PDCNO, PDCTY, PRSDate and Manualpdcno, each kept as a string.
 */
namespace GallaVex.Models
{
    public class lannedor_pdchdr
    {
        public string PDCNO { get; set; }
        public string PDCTY { get; set; }
        public string PRSDate { get; set; }
        public string Manualpdcno { get; set; }
    }
}
