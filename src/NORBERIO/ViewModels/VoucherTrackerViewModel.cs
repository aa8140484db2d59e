/*
 * Pairs a voucher number string with one vw_VoucherTracker record, and both stay null until they
 * are set.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
namespace NORBERIO.ViewModels
{
    public class VoucherTrackerViewModel
    {
        public string VoucherNoumber { get; set; }
        public vw_VoucherTracker VoucherModel { get; set; }
    }
    
}
