/*
 * Declares an empty class: no properties, fields or methods of its own.
 */
namespace NORBERIO.Models
{
    public class OBLELIN_Branch_Travelling_Tour_HDR
    {
    }
}
