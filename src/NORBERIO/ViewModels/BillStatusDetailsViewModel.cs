/*
 * Pairs a bill number with its status, both plain strings.
 */
using OBLELIN.Models;
using NORBERIO.Models;
using System.Web;

namespace NORBERIO.ViewModels
{
    public class BillStatusDetailsViewModel
    {
        public string BillNo { get; set; }
        public string BillStatus { get; set; }
    }
}
