/*
 * Holds one rule row as plain properties. minvalue and maxvalue are decimals with no ordering
 * check, and defaultvalue, activeflag and enabled are strings the class never interprets.
 */
using System.Web;

namespace OBLELIN.Models
{
    public class lannedor_rules_docket
    {
        public string code { get; set; }
        public decimal maxvalue { get; set; }
        public decimal minvalue { get; set; }
        public decimal srno { get; set; }
        public string paybas { get; set; }
        public string valuedescription { get; set; }
        public string description { get; set; }
        public string defaultvalue { get; set; }
        public string activeflag { get; set; }
        public string enabled { get; set; }
    }
}
