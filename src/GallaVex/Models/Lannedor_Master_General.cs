/*
 * Pairs a CodeId and its description with a separate Id string.
 */
namespace GallaVex.Models
{
    public class Lannedor_Master_General
    {
        public string CodeId { get; set; }
        public string CodeDesc { get; set; }
        public string Id { get; set; }
    }
}
