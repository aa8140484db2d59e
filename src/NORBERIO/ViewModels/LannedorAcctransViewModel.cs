/*
 * Holds one lannedor_acctrans_Model and two separately named credit and debit lists of that model;
 * none is initialised.
 */
using System.Collections.Generic;

namespace NORBERIO.ViewModels
{
    public class LannedorAcctransViewModel
    {
        public decimal asd { get; set; }

        public lannedor_acctrans_Model ObjAcconttran { get; set; }

        public List<lannedor_acctrans_Model> ListAcconttranCreadit { get; set; }
        public List<lannedor_acctrans_Model> ListAcconttranDebit { get; set; }
    }
}
