/*
 * Declares an empty class: no properties, fields or methods of its own.
 */
namespace NORBERIO.ViewModels
{
    public class TrackingViewModel
    {
    }
}
