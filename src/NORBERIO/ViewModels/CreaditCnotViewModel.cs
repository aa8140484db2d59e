/*
 * Bundles three properties into one object: a ChgangeLoc location list, a list of
 * vw_CreaditCnotViewList rows and one vw_CreaditCnotView record.
 */
using GallaVex.Models;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
namespace NORBERIO.ViewModels
{
    public class CreaditCnotViewModel
    {
        public List<ChgangeLoc> ListLocation { get; set; }
        public List<vw_CreaditCnotViewList> ListCraditCnot { get; set; }
        public vw_CreaditCnotView CreaditCnotModel { get; set; }
        
    }
    
}
