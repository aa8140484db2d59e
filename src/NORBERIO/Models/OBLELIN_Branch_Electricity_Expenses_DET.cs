/*
 * Declares this model with no members, so an instance holds no data.
 */
namespace NORBERIO.Models
{
    public class OBLELIN_Branch_Electricity_Expenses_DET
    {
    }
}
