/*
 * Plain response holder that pairs a text message with an integer status.
 */
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace GallaVex.Models
{
    public class OBLELIN_PRQ_History_Response
    {
        public string MESSAGE { get; set; }
        public int STATUS { get; set; }
    }//End Class
}
