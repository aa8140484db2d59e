/*
 * Holds dockno, dlypdcno, destcd and Delivery_Control_Loc for one docket row, all as strings.
 */
namespace GallaVex.Models
{
    public class vw_dockets_for_drs_updation_New
    {
        public string Delivery_Control_Loc { get; set; }
        public string dockno { get; set; }
        public string dlypdcno { get; set; }
        public string destcd { get; set; }
    }
}
