/*
 * Declares this model with no members, so an instance holds no data.
 */
namespace GallaVex.ViewModels
{
    public class POBillEntry
    {
    }
}
