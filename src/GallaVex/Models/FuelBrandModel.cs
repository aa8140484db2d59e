/*
 * Defines an empty public model class; instances hold no state.
 */
namespace GallaVex.Models
{
    public class FuelBrandModel
    {
    }
}
