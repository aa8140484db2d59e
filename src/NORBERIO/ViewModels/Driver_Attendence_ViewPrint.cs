/*
 * Carries a date range, a driver number and a location. Both DateTime fields stay
 * DateTime.MinValue until they are assigned.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
namespace NORBERIO.ViewModels
{
    public class Driver_Attendence_ViewPrint
    {
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string DriverNo { get; set; }
        public string Location { get; set; }
    }
}
