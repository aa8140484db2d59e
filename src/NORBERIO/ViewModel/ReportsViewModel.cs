/*
 * Carries a date range, a location and its level as strings, plus the ReportParameter list passed
 * to a ReportViewer report.
 */
using Microsoft.Reporting.WebForms;
using System;
using System.Collections.Generic;

namespace NORBERIO.ViewModel
{
    public class ReportsViewModel
    {
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string Location { get; set; }
        public string LocLevel { get; set; }
        public List<ReportParameter> RDLparameters { get; set; }
    }
}
