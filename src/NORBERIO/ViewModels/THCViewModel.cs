/*
 * Holds one lannedor_THC_SUMMARY, a list of that type and a list of lannedor_master_charge, all
 * null until assigned.
 */
namespace NORBERIO.ViewModels
{
    using GallaVex.Models;
    using System.Collections.Generic;

    public class THCViewModel
    {
        public List<lannedor_master_charge> ListSUMARY { get; set; }

        public lannedor_THC_SUMMARY THCSUMRY { get; set; }

        public List<lannedor_THC_SUMMARY> ListTHCChargeCode { get; set; }
        
    }
}
