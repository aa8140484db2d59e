/*
 * Collects the filters of a fuel bill query: a date range, region and location codes, vehicle,
 * vendor, MatCat, document number and item code.
 */
using System;

namespace GallaVex.ViewModels
{
    public class FuelBillEntyQuery
    {
        /// <summary>
        /// FromDate and ToDate are non-nullable, so a bound that is never set holds
        /// DateTime.MinValue.
        /// </summary>
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string RegionCode { get; set; }
        public string LocationCode { get; set; }
        public string Location { get; set; }
        public string LocCode { get; set; }
        public string VehicleNo { get; set; }
        public string VendorCode { get; set; }
        public string MatCat { get; set; }
        public string DocumentNo { get; set; }
        public string ITEMCODE { get; set; }
    }
}
