/*
 * Declares an empty class: no properties, fields or methods of its own.
 */
namespace NORBERIO.Models
{
    public class OBLELIN_HandlingLoading_Unloading_Expence_HDR
    {
    }
}
