/*
 * Pairs a LocCode with a Location string, both null until assigned.
 */
using System.Web;

namespace GallaVex.Models
{
    public class ChgangeLoc
    {
        public string LocCode { get; set; }
        public string Location { get; set; }

    }
}
