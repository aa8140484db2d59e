/*
 * Declares three identical Text/Value pair classes and a view model holding one vw_DRS_Summary,
 * one vw_SingleCNoteUpdatList row and two lists of that row type.
 */
using OBLELIN.Models;
using System.Collections.Generic;

namespace NORBERIO.ViewModels
{
   public class GetCashDetailList
   {
       public string Text { get; set; }
       public string Value { get; set; }

   }
   public class GetBankDetailList
   {
       public string Text { get; set; }
       public string Value { get; set; }

   }
   public class GetCONTRADetailList
   {
       public string Text { get; set; }
       public string Value { get; set; }

   }
   /// <summary>
   /// None of its four properties is initialised, so each one is null until assigned.
   /// </summary>
   public class SingleCNoteUpdatViewModel
   {
       public vw_DRS_Summary DRSSummary { get; set; }

       public vw_SingleCNoteUpdatList SingleCnote { get; set; }
       public List<vw_SingleCNoteUpdatList> CNoteUpdatList { get; set; }
       public List<vw_SingleCNoteUpdatList> ListCNoteUpdat { get; set; }
   }
}
