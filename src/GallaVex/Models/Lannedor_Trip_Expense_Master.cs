/*
 * Declares this model with no members, so an instance holds no data.
 */
namespace GallaVex.Models
{
    public class Lannedor_Trip_Expense_Master
    {
    }
}
