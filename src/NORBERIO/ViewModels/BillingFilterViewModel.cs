/*
 * Filters bills by bill number, billing party, bill type, manual bill number and a FromDate to
 * ToDate range.
 */
using System;

namespace NORBERIO.ViewModels
{
    public class BillingFilterViewModel
    {
        public string BillNo { get; set; }
        public string BillingParty { get; set; }
        public string BillType { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string ManualBillNo { get; set; }
    }
}
