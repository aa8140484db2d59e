/*
 * Declares an empty public model class with no members or data.
 */
namespace GallaVex.Models
{
    public class LANNEDOR_FLEET_CHECKLIST_MST
    {
    }
}
