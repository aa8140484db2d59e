/*
 * Plain data holder for one educational entry tied to a user, with an item index, a qualification
 * text and an image.
 */
using System.Web;

namespace GallaVex.Models
{
    /// <summary>
    /// Summary description for OBLELIN_User_EducationalDetails
    /// </summary>
    public class OBLELIN_User_EducationalDetails
    {
        public long SrNo { get; set; }
        public int ItemIndex { get; set; }
        public string UserId { get; set; }
        public string EduQualification { get; set; }
        /// <summary>
        /// The image is kept as a string, and EduContentType records its content type.
        /// </summary>
        public string Edu_Image { get; set; }
        public string EduContentType { get; set; }
    }
}
