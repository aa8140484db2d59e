/*
 * Holds filter inputs, namely a date range, a bill number and a type string, together with two
 * result lists of branch accounting master and branch expense rows; unset dates read as
 * DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace NORBERIO.ViewModels
{
    /// <summary>
    ///Class represents BR_ViewPrint_Filter class which contains properties
    /// </summary>
    public class BR_ViewPrint_Filter
    {
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string BillNo { get; set; }
        public string Type { get; set; }
        public List<NORBERIO.Models.OBLELIN_Branch_Accounting_Master> ListCBAM { get; set; }
        public List<NORBERIO.Models.OBLELIN_Branch_Expance> ListBR_Expance { get; set; }
    }
}
