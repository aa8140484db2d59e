/*
 * Defines a master charge: its code, name, type, basis and base code, the booking-time and
 * delivery-time flags, active flag, varybyloc and operator, all as strings.
 */
namespace GallaVex.Models
{
    public class lannedor_master_charge
    {
        public string chargecode { get; set; }
        public string chargename { get; set; }
        public string chargetype { get; set; }
        public string basedon { get; set; }
        public string basecode { get; set; }
        public string booktimeflag { get; set; }
        public string deltimeflag { get; set; }
        public string activeflag { get; set; }
        public string varybyloc { get; set; }
        /// <summary>
        /// The @ lets the C# keyword serve as a name, so the property is named plain operator.
        /// </summary>
        public string @operator { get; set; }
    }
}
