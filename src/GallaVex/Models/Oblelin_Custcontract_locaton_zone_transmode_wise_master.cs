/*
 * An empty class; its instances carry no data and define no behaviour.
 */
namespace GallaVex.Models
{
    public class Oblelin_Custcontract_locaton_zone_transmode_wise_master
    {
    }
}
