/*
 * Plain data holder for one feeling record, with entry and action user and date fields, which XML
 * serialization reads and writes under the DocumentElement name.
 */
using System;
using System.Web;
using System.Xml.Serialization;

namespace GallaVex.Models
{
    /// <summary>
    /// Summary description for OBLELIN_User_Feelings
    /// </summary>
    [XmlRoot("DocumentElement")]
    [XmlType("DocumentElement")]
    public class OBLELIN_User_Feelings
    {
        public long FeelingId { get; set; }
        public string FeelingCategory { get; set; }
        public string FeelingDescription { get; set; }
        public string FeelingStatus { get; set; }
        public bool Active { get; set; }
        public string EntryBy { get; set; }
        /// <summary>
        /// Nullable, so a missing entry date stays null instead of defaulting to DateTime.MinValue.
        /// </summary>
        public Nullable<DateTime> EntryDate { get; set; }
        public string ActionBy { get; set; }
        public Nullable<DateTime> ActionDate { get; set; }
    }
}
