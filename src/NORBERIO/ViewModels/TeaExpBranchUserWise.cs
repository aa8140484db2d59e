/*
 * Holds one OBLELIN_Tea_Expense_Master and a list of them, plus Mapped and BRCD strings; CPEE_HDR
 * and ListCPEE_HDR reuse ExpensesEntryModule's names for a different type.
 */
namespace NORBERIO.ViewModels
{
    using NORBERIO.Models;
    using System.Collections.Generic;
    
    public class TeaExpBranchUserWise
    {
        public List<OBLELIN_Tea_Expense_Master> ListCPEE_HDR { get; set; }
        public OBLELIN_Tea_Expense_Master CPEE_HDR { get; set; }
        public string Mapped { get; set; }
        public string BRCD { get; set; }
    }
}
