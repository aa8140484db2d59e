/*
 * Links a location to a zone id, both kept as strings.
 */
namespace GallaVex.Models
{
    public class lannedor_Delivery_Zone
    {
        public string Location { get; set; }
        public string Zoneid { get; set; }
    }
}
