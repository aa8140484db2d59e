/*
 * Holds a charge code and charge name together with an RNo value.
 */
namespace GallaVex.Models
{
    public class OBLELIN_Charges_Customer_Template
    {
        public string RNo { get; set; }
        public string chargecode { get; set; }
        public string chargename { get; set; }
    }
}
