/*
 * Gathers one AgentBillModel record and five lists into one object: agent bills, customer bills,
 * agent voucher bills, GRN view-print rows and lannedor_GENERAL_POASSET_HDR rows.
 */
using GallaVex.Models;
using OBLELIN.Models;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
namespace NORBERIO.ViewModels
{
    public class OctroiAgentBillViewModel
    {
        public AgentBillModel AgentBillModel { get; set; }
        /// <summary>
        /// None of the five lists is created here, so each stays null until it is assigned.
        /// </summary>
        public List<AgentBillList> ListAgentBill { get; set; }
        public List<CustomerBillList> ListCustBill { get; set; }
        public List<AgentVoucherBillList> ListAgntVohrBill { get; set; }

        public List<GRNViewPrintList> ListGRNViewPrint { get; set; }
       
        public List<lannedor_GENERAL_POASSET_HDR> ListPOViewPrint { get; set; }
    }
}
