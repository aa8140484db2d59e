/*
 * Declares an empty public model class with no members or data.
 */
namespace GallaVex.Models
{
    public class ContractTemplateRates
    {
    }
}
