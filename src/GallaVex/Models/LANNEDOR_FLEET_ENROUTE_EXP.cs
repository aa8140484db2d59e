/*
 * Carries one expense line tied to a trip sheet; every field, amounts and date included, is a
 * string, so callers parse before doing arithmetic.
 */
namespace GallaVex.Models
{
    public class LANNEDOR_FLEET_ENROUTE_EXP
    {
        public string CodeDesc { get; set; }
        public string Polarity { get; set; }
        public string TripsheetNo { get; set; }
        public string id { get; set; }
        public string Amount_Spent { get; set; }
        public string BillNo { get; set; }
        public string Dt { get; set; }
        public string Exe_Appr_Amt { get; set; }
        public string Remarks { get; set; }
    }
}
