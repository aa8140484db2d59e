/*
 * Pairs a fuel brand's ID with its name, both as strings.
 */
namespace GallaVex.Models
{
    public class LANNEDOR_FLEET_FUELBRAND
    {
        public string Fuel_Brand_ID { get; set; }
        public string Fuel_Brand_Name { get; set; }
    }
}
