namespace GallaVex.Models
{
    public class lannedor_HandlingCharge
    {
    }
}
