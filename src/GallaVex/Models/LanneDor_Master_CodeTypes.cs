/*
 * Identifies a code type by Id and HeaderCode, with an active flag.
 */
namespace GallaVex.Models
{
    public class LanneDor_Master_CodeTypes
    {
        public string Id { get; set; }
        public string HeaderCode { get; set; }
        public string Activeflag_YN { get; set; }
    }
}
