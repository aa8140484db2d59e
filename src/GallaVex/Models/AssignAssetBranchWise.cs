/*
 * Declares an empty public model class with no members at all.
 */
namespace GallaVex.Models
{
    public class AssignAssetBranchWise
    {
    }
}
