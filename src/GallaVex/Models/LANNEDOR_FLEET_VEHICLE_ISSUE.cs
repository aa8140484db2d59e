/*
 * Gathers the fields of a vehicle slip, all as strings: its number and dates, the vehicle, diesel
 * and kilometre values, driver and license details, customer, and the trip sheet's start and end
 * locations.
 */
namespace GallaVex.Models
{
    public class LANNEDOR_FLEET_VEHICLE_ISSUE
    {
        public string VSlipNo { get; set; }
        public string DIESEL_QTY_CF { get; set; }
        public string DIESEL_AMT_CF { get; set; }
        /// <summary>
        /// The dates here are strings in whatever format the source gives; nothing in this type
        /// parses or checks them.
        /// </summary>
        public string Vslipdate { get; set; }
        public string END_DT_TM { get; set; }
        public string vehno { get; set; }
        public string f_issue_startkm { get; set; }
        public string f_closure_closekm { get; set; }
        public string f_issue_fill { get; set; }
        public string DriverName { get; set; }
        public string License_No { get; set; }
        public string Valditydt { get; set; }
        public string Driver1 { get; set; }
        public string Custcode { get; set; }
        public string Category { get; set; }
        public string Market_Own { get; set; }
        public string TripSheet_StartLoc { get; set; }
        public string TripSheet_EndLoc { get; set; }
        public string Custname { get; set; }
        public string AdvDate { get; set; }
    }
}
