/*
 * Declares this model with no members, so an instance holds no data.
 */
namespace GallaVex.Models
{
    public class OBLELIN_Customer_Contract_Template
    {
    }
}
