using System.Collections.Generic;
using System.Web;

namespace NORBERIO.ViewModels
{
    /// <summary>
    /// Class represents ExpensesMasters class which contains properties
    /// </summary>
    public class ExpensesMasters
    {
        /// <summary>
        /// CPE holds one porter expense, and CPEListing holds the list of them.
        /// </summary>
        public List<NORBERIO.Models.OBLELIN_Porter_Expense> CPEListing { get; set; }
        public NORBERIO.Models.OBLELIN_Porter_Expense CPE { get; set; }
    }
}
