/*
 * An empty class; its instances carry no data and define no behaviour.
 */
namespace GallaVex.Models
{
    public class Lannedor_Fleet_Secondary_Contract_Hdr
    {
    }
}
