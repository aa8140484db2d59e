namespace GallaVex.Models
{
    public class lannedor_custcontract_charge
    {
    }
}
