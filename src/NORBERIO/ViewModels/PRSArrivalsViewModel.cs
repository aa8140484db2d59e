/*
 * Wraps one PRSArrivalsDetailViewModel and a list of them, both null until assigned.
 */
using System.Collections.Generic;
using System.Web;

namespace NORBERIO.ViewModels
{
    public class PRSArrivalsViewModel
    {
        public PRSArrivalsDetailViewModel PAVM { get; set; }
        public List<PRSArrivalsDetailViewModel> ListPAVM { get; set; }
    }
}
