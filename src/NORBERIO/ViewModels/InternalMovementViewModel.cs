/*
 * Pairs a single OBLELIN_Internal_Movement and a single OBLELIN_TCTRN_IM with a list of each; all
 * four properties start null.
 */
namespace NORBERIO.ViewModels
{
    using System.Collections.Generic;
    using System.Web;
    using GallaVex.Models;

    public class InternalMovementViewModel
    {       
        public List<OBLELIN_Internal_Movement> IntMovementList { get; set; }
        public OBLELIN_Internal_Movement objIntMovement { get; set; }
        public List<OBLELIN_TCTRN_IM> TCTRNList { get; set; }
        public OBLELIN_TCTRN_IM objTCTRN { get; set; }
    }
}
