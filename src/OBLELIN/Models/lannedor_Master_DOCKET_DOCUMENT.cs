/*
 * Links a DOCUMENTNO and its comments to a docket through DOCKNO, DOCKSF and an int SRNO, as plain
 * properties without logic.
 */
using System.Web;

namespace OBLELIN.Models
{
    public class lannedor_Master_DOCKET_DOCUMENT
    {
        public string DOCKNO { get; set; }
        public string comments { get; set; }
        public string DOCKSF { get; set; }
        public int SRNO { get; set; }
        public string DOCUMENTNO { get; set; }
    }
}
