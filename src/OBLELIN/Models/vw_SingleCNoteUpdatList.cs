/*
 * Declares an empty class: no properties, fields or methods of its own.
 */
namespace OBLELIN.Models
{
    public class vw_SingleCNoteUpdatList
    {
    }
}
