namespace GallaVex.Models
{
    public class LANNEDOR_TRIPSHEET_ADVEXP
    {
        public string ADate { get; set; }
    }
}
