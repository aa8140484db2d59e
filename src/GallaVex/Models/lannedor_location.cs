/*
 * Pairs a location code with its name, both as strings.
 */
namespace GallaVex.Models
{
    public class lannedor_location
    {
        public string LocCode { get; set; }
        public string LocName { get; set; }
    }
}
