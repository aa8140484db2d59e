/*
 * Carries search filters as strings, including both dates, so any date parsing falls to the
 * caller.
 */
namespace GallaVex.Models
{
    public class JobOrderCriteria
    {
        public string JobOrderNo { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string OrderStatus { get; set; }
    }
}
