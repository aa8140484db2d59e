/*
 * An empty class; its instances carry no data and define no behaviour.
 */
namespace OBLELIN.Models
{
    public class LANNEDOR_Advice_Hdr
    {
    }
}
