/*
 * Holds a vehicle registration, driver identity and position; Latitude and Longitude are strings,
 * so calling code parses them.
 */
using System.Runtime;

namespace GallaVex.Models
{
    /// <summary>
    /// Summary description for lannedor_VEHICLE_HDR_Andoid
    /// </summary>
    public class lannedor_VEHICLE_HDR_Andoid
    {
        public string Veh_reg { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string Driver_Id { get; set; }
        public string Driver_Name { get; set; }
    }
}
