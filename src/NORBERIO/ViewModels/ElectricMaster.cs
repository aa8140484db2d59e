/*
 * Holds one OBLELIN_Elect_Office_Godown_Details record as CEOGD, a list of the same type, and a
 * BRCD string.
 */
using NORBERIO.Models;
using System.Collections.Generic;
using System.Web;

namespace NORBERIO.ViewModels
{
    public class ElectricMaster
    {
        public OBLELIN_Elect_Office_Godown_Details CEOGD { get; set; }
        public List<OBLELIN_Elect_Office_Godown_Details> ListCEOGD { get; set; }
        public string BRCD { get; set; }
    }
}
