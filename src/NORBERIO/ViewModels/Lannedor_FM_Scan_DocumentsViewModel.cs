/*
 * Pairs one Lannedor_FM_Scan_Documents record, WFSDM, with a list of the same type.
 */
using GallaVex.Models;
using System.Collections.Generic;

namespace NORBERIO.ViewModels
{
    public class Lannedor_FM_Scan_DocumentsViewModel
    {
        public Lannedor_FM_Scan_Documents WFSDM { get; set; }
        public List<Lannedor_FM_Scan_Documents> ListWFSDM { get; set; }
    }
}
