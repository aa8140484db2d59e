/*
 * Pairs an account code with its description, both as strings.
 */
namespace GallaVex.Models
{
    public class lannedor_acctinfo
    {
        public string Acccode { get; set; }
        public string Accdesc { get; set; }
    }
}
