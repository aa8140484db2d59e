/*
 * Holds one vendor contract rate keyed by a FROM_CITY and TO_CITY pair, with charge limits, rate
 * and entry and update audit fields. It has no behaviour, so nothing here checks that Min_Charge
 * stays at or below Max_Charge.
 */
using System;
using System.Runtime;

namespace GallaVex.Models
{
    /// <summary>
    /// Summary description for Lannedor_Vendor_Contract_CityBased
    /// </summary>
    public class Lannedor_Vendor_Contract_CityBased
    {
        public decimal Min_Charge { get; set; }

        public long ID { get; set; }

        public string CONTRACTCD { get; set; }

        public decimal Chg_Rate { get; set; }

        public string EntryBy { get; set; }

        public string VendorCode { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime UpdateDt { get; set; }

        public decimal Max_Charge { get; set; }

        public string TO_CITY { get; set; }

        public string TransMode { get; set; }

        public string FTL_Type { get; set; }

        public string UpdateBy { get; set; }

        public DateTime EntryDt { get; set; }

        public string Rate_Type { get; set; }
        public string FROM_CITY { get; set; }

    }
}
