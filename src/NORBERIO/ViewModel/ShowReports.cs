/*
 * Wraps only a ReportParameter list, matching ReportsViewModel.RDLparameters.
 */
using Microsoft.Reporting.WebForms;
using System.Collections.Generic;

namespace NORBERIO.ViewModel
{
    public class ShowReports
    {
        public List<ReportParameter> RDLparameters { get; set; }
    }
}
