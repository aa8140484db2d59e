/*
 * Collects the filters of a GC search: a FromDate to ToDate range read by DATETYPE, plus PAYBAS,
 * TRNMOD, BUSTYPE, the booking party and its type, GCNO, DOCTYP, loading party and charge type.
 */
using System;

namespace OBLELIN.ViewModels
{
    public class GCFilter
    {
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string DATETYPE { get; set; }
        public string PAYBAS { get; set; }
        public string TRNMOD { get; set; }
        public string BUSTYPE { get; set; }
        public string BookedByType { get; set; }
        public string BookedBy { get; set; }
        public string GCNO { get; set; }
        public string DOCTYP { get; set; }
        public string LoadingBy { get; set; }
        public string ChargeType { get; set; }
    }
}
