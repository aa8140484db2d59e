/*
 * Declares this model with no members, so an instance holds no data.
 */
namespace OBLELIN.Models
{
    public class lannedor_GENERAL_WorkASSET_HDR
    {
    }
}
