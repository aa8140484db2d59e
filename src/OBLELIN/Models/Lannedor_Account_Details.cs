/*
 * Declares this model with no members, so an instance holds no data.
 */
namespace OBLELIN.Models
{
    public class Lannedor_Account_Details
    {
    }
}
