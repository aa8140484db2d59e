/*
 * An empty class; its instances carry no data and define no behaviour.
 */
namespace NORBERIO.ViewModels
{
    public class lannedor_acctrans_Model
    {
    }
}
