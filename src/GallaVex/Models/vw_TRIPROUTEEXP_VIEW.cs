/*
 * Declares this model with no members, so an instance holds no data.
 */
namespace GallaVex.Models
{
    public class vw_TRIPROUTEEXP_VIEW
    {
    }
}
