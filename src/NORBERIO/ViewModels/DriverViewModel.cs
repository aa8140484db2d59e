/*
 * Pairs a LANNEDOR_FLEET_DRIVERMST with a LANNEDOR_FLEET_DRIVER_DOCDET in one object.
 */
using GallaVex.Models;

namespace NORBERIO.ViewModels
{
    public class DriverViewModel
    {
        public LANNEDOR_FLEET_DRIVERMST WFDM { get; set; }
        public LANNEDOR_FLEET_DRIVER_DOCDET WFDDD { get; set; }
    }
}
