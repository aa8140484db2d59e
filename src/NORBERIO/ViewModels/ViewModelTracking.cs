/*
 * Groups a list of TrackingViewModel headers with a list of Detail_Track_ViewModel details.
 */
using System.Collections.Generic;
using System.Web;

namespace NORBERIO.ViewModels
{
    public class ViewModelTracking
    {
        public List<TrackingViewModel> Header { get; set; }
        public List<Detail_Track_ViewModel> Details { get; set; }
    }
}
