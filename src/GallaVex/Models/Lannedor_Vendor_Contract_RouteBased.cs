/*
 * Holds one vendor contract rate for a route named by RouteCode, with the same charge and audit
 * fields as the city-based contract but no city pair. The XmlRoot and XmlType attributes make
 * XmlSerializer use the element name DocumentElement instead of the class name.
 */
using System;
using System.Xml;
using System.Runtime;

namespace GallaVex.Models
{
    /// <summary>
    /// Summary description for Lannedor_Vendor_Contract_RouteBased
    /// </summary>
    [System.Xml.Serialization.XmlRoot("DocumentElement")]
    [System.Xml.Serialization.XmlType("DocumentElement")]
    public class Lannedor_Vendor_Contract_RouteBased
    {
        public string RouteCode { get; set; }

        public decimal Min_Charge { get; set; }

        public string TransMode { get; set; }

        public string CONTRACTCD { get; set; }

        public decimal Chg_Rate { get; set; }

        public string EntryBy { get; set; }

        public string VendorCode { get; set; }

        /// <summary>
        /// Not nullable, so an unassigned date is serialized as DateTime.MinValue.
        /// </summary>
        public System.DateTime UpdateDt { get; set; }

        public long ID { get; set; }

        public decimal Max_Charge { get; set; }

        public string UpdateBy { get; set; }

        public string FTL_Type { get; set; }

        public System.DateTime EntryDt { get; set; }

        public string Rate_Type { get; set; }


    }
}
