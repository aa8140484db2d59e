/*
 * Declares this model with no members, so an instance holds no data.
 */
namespace NORBERIO.ViewModels
{
    public class vw_DRS_Summary
    {
    }
}
