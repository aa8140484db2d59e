/*
 * An empty class; its instances carry no data and define no behaviour.
 */
namespace NORBERIO.Models
{
    public class OBLELIN_Branch_Office_Expenses_Other_HDR
    {
    }
}
