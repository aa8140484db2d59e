/*
 * Declares this model with no members, so an instance holds no data.
 */
namespace NORBERIO.Models
{
    public class OBLELIN_Tripsheet_Disputed_Amount_DET
    {
    }
}
