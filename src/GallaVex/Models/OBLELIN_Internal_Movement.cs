/*
 * An empty class; its instances carry no data and define no behaviour.
 */
namespace GallaVex.Models
{
    public class OBLELIN_Internal_Movement
    {
    }
}
