/*
 * Declares this model with no members, so an instance holds no data.
 */
namespace NORBERIO.Models
{
    public class OBLELIN_Elect_Office_Godown_Details
    {
    }
}
