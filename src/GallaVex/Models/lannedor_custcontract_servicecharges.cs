namespace GallaVex.Models
{
    public class lannedor_custcontract_servicecharges
    {
        public string gstpaidby { get; set; }
    }
}
