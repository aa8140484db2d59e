/*
 * Declares an empty public model class with no fields or behaviour.
 */
namespace GallaVex.Models
{
    public class ChallanCharges
    {
    }
}
