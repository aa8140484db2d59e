/*
 * Declares an empty class: no properties, fields or methods of its own.
 */
namespace NORBERIO.Models
{
    public class OBLELIN_Porter_Expense
    {
    }
}
