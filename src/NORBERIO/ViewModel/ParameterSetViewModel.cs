/*
 * Bundles one Master_ParameterSet with a sequence of its Master_ParameterSet_Details rows and a
 * sequence of ParaSet entries.
 */
namespace NORBERIO.ViewModel
{
    using GallaVex.Models;
    using System.Collections.Generic;
    
    public class ParameterSetViewModel
    {
        public IEnumerable<Master_ParameterSet_Details> ParameterSet_Details { get; set; }
        public Master_ParameterSet ParameterSet { get; set; }
        public IEnumerable<ParaSet> ListSetPara { get; set; }
    }
}
