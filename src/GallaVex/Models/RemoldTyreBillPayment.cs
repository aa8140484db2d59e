/*
 * Declares an empty class: no properties, fields or methods of its own.
 */
namespace GallaVex.Models
{
    public class RemoldTyreBillPayment
    {
    }
}
