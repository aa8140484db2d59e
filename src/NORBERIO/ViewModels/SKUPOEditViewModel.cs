/*
 * Combines search inputs, namely a date range, type, filter, vendor and code strings and an
 * approval limit, with lists and single instances of the PO asset types.
 */
using System;
using System.Collections.Generic;
using System.Web;
using OBLELIN.Models;
using GallaVex.Models;

namespace NORBERIO.ViewModels
{
    public class SKUPOEditViewModel
    {
        /// <summary>
        /// When unset, these dates default to DateTime.MinValue and POApprovalLimit defaults to
        /// zero.
        /// </summary>
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string POType { get; set; }
        public string FilterType { get; set; }
        public string VENDORCD { get; set; }
        public string pocode { get; set; }
        public decimal POApprovalLimit { get; set; }
        /// <summary>
        /// Unlike the properties above, these fields are initialised, so GPH, WGPH, GPD and both
        /// lists are non-null on a new instance.
        /// </summary>
        public List<lannedor_GENERAL_POASSET_HDR> POList = new List<lannedor_GENERAL_POASSET_HDR>();
        public lannedor_GENERAL_POASSET_HDR GPH = new lannedor_GENERAL_POASSET_HDR();
        public Tempwebx_GENERAL_POASSET_HDR WGPH = new Tempwebx_GENERAL_POASSET_HDR();
        public List<lannedor_GENERAL_POASSET_det> POdetList = new List<lannedor_GENERAL_POASSET_det>();
        public lannedor_GENERAL_POASSET_det GPD = new lannedor_GENERAL_POASSET_det();

    }
}
