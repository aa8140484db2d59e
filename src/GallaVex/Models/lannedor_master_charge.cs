namespace GallaVex.Models
{
    public class lannedor_master_charge
    {
    }
}
