/*
 * Declares an empty public model class that currently carries no data.
 */
namespace GallaVex.Models
{
    public class LANNEDOR_FLEET_DOCU_TYPE_MST
    {
    }
}
