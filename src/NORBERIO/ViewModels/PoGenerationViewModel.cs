/*
 * Gathers a POGenerationType string with lannedor_GENERAL_POASSET_HDR and _det objects, a list of
 * det rows, and location and Lannedor_Master_General lists.
 */
namespace NORBERIO.ViewModels
{
    using OBLELIN.Models;
    using System.Collections.Generic;
    using GallaVex.Models;

    public class PoGenerationViewModel
    {     
        public string POGenerationType { get; set; }
        /// <summary>
        /// These are public fields with initializers, so each new instance starts with empty lists
        /// and fresh objects rather than null, and only POGenerationType starts null.
        /// </summary>
        public List<lannedor_GENERAL_POASSET_det> Listwebx_GENERAL_POASSET_det = new List<lannedor_GENERAL_POASSET_det>();
        public lannedor_GENERAL_POASSET_det lannedor_GENERAL_POASSET_det = new lannedor_GENERAL_POASSET_det();
        public lannedor_GENERAL_POASSET_HDR lannedor_GENERAL_POASSET_HDR = new lannedor_GENERAL_POASSET_HDR();

        public List<lannedor_location> Listwebx_location = new List<lannedor_location>();
        public List<Lannedor_Master_General> POFROM = new List<Lannedor_Master_General>();
    }
}
