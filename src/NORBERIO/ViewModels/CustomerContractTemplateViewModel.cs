/*
 * Holds one OBLELIN_Customer_Contract_Template as CCCTM, alongside lists of charge template rows
 * and contract terms.
 */
namespace NORBERIO.ViewModels
{
    using System.Collections.Generic;
    using GallaVex.Models;
    
    public class CustomerContractTemplateViewModel
    {
        public OBLELIN_Customer_Contract_Template CCCTM { get; set; }
        public List<OBLELIN_Charges_Customer_Template> ListCCCTM { get; set; }
        public List<OBLELIN_Contract_Terms> ListTerms { get; set; }
    }
}
