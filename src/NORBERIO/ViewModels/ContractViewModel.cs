/*
 * Declares an empty class with no properties or behaviour.
 */
using System.Web;

namespace NORBERIO.ViewModels
{
    public class ContractViewModel
    {

    }
}
