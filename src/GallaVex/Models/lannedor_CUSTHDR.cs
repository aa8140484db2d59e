/*
 * Holds a customer's code, name and category, all as strings.
 */
namespace GallaVex.Models
{
    public class lannedor_CUSTHDR
    {
        public string CUSTCD { get; set; }
        public string custnm { get; set; }
        public string custcat { get; set; }
    }
}
