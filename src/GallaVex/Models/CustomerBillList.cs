/*
 * Defines an empty public model class; it has no properties or methods.
 */
namespace GallaVex.Models
{
    public class CustomerBillList
    {
    }
}
