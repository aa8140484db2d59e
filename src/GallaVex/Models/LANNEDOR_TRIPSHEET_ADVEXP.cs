/*
 * Holds a trip sheet number together with three dates, all kept as strings.
 */
namespace GallaVex.Models
{
    public class LANNEDOR_TRIPSHEET_ADVEXP
    {
        public string ADate { get; set; }
        public string AdvDate { get; set; }
        public string TripSheetNo { get; set; }
        public string EntryDt { get; set; }
    }
}
