/*
 * Carries a single string property, Loccode, and nothing else.
 */
namespace GallaVex.Models
{
    public class vw_Master_General
    {
        public string Loccode { get; set; }
    }
}
