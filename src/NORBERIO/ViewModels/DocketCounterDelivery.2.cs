/*
 * Defines plain property holders for docket data. Each of the two wrapper classes pairs one
 * record, DCD, with a list of the same type, ListDCD, and the docket row class also carries a
 * nested list of itself.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
namespace NORBERIO.ViewModels
{
    public class DocketCounterDeliveryViewModel
    {
        public DocketCounterDelivery DCD { get; set; }
        public List<DocketCounterDelivery> ListDCD { get; set; }
    }
  

    /// <summary>
    /// Every member is a settable auto-property with no validation. DOCKDate, FromDate and ToDate
    /// are held as strings, so this class does no date parsing or format checking.
    /// </summary>
    public class LanneDor_Master_Docket_List
    {
        public string DOCKNO { get; set; }
        public string DOCKDate { get; set; }
        public string ORGNCD { get; set; }
        public string Destination { get; set; }
        public string Consinor { get; set; }
        public string Consinee { get; set; }
        public string DESTCD { get; set; }
        public string from_loc { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string to_loc { get; set; }
        public string PARTY_CODE { get; set; }
        public string party_name { get; set; }
        public string party_as { get; set; }
        /// <summary>
        /// SrNo defaults to 0 and every bool flag defaults to false until it is set.
        /// </summary>
        public int SrNo { get; set; }
        public bool IsApproved { get; set; }
        public bool IsCancelledAllowed { get; set; }
        public string CancelReason { get; set; }
        public string Email { get; set; }
        public string EmailSecond { get; set; }
        public string Message { get; set; }
        public bool IsDocketGenerated { get; set; }
        public bool IsDocketCompleted { get; set; }
        /// <summary>
        /// A row can hold a list of its own type, and that list stays null until it is assigned.
        /// </summary>
        public List<LanneDor_Master_Docket_List> ListDCD { get; set; }
    }

    public class LanneDorMasterDocketListViewModel
    {
        public LanneDor_Master_Docket_List DCD { get; set; }
        public List<LanneDor_Master_Docket_List> ListDCD { get; set; }
    }
}
