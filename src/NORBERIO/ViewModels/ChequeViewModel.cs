/*
 * Carries one Cheque_det record and three lists of that type; none is initialised, so each stays
 * null until assigned.
 */
using System.Collections.Generic;
using System.Web;

namespace NORBERIO.ViewModels
{
    public class ChequeViewModel
    {
        public Cheque_det ChequeDetail { get; set; }
        public List<Cheque_det> ListChequeBounceDocument { get; set; }
        public List<Cheque_det> ListChequeDetail { get; set; }
        public List<Cheque_det> ListChequeDepositDetail { get; set; }      

    }
}
