/*
 * Summarises one THCNO record, all as strings: pcamt, ADVAMT and BALAMT, branch codes fincmplbr
 * and balamtbrcd, FinStatus, Financial_Edit, route, contract type code and name, and vehicle
 * number.
 */
namespace GallaVex.Models
{
    public class lannedor_THC_SUMMARY
    {
        public string THCNO { get; set; }
        public string pcamt { get; set; }
        public string ADVAMT { get; set; }
        public string BALAMT { get; set; }
        public string fincmplbr { get; set; }
        public string balamtbrcd { get; set; }
        public string FinStatus { get; set; }
        public string routecd { get; set; }
        public string Financial_Edit { get; set; }
        public string CONTTYP { get; set; }
        public string CONTTYP_Name { get; set; }
        public string vehno { get; set; }
    }
}
