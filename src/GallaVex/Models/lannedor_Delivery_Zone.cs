namespace GallaVex.Models
{
    public class lannedor_Delivery_Zone
    {
    }
}
