/*
 * Declares an empty class: no properties, fields or methods of its own.
 */
namespace OBLELIN.Models
{
    public class Tempwebx_GENERAL_POASSET_HDR
    {
    }
}
