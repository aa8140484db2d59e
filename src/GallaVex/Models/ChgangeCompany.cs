/*
 * Holds a company's CODE and NAME strings, both null until assigned.
 */
using System.Web;

namespace GallaVex.Models
{
    public class ChgangeCompany
    {
        public string CODE { get; set; }
        public string NAME { get; set; }
    }
}
