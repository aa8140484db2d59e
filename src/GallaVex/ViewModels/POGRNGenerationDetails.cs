/*
 * Holds IteamName and ICode for one item, both as strings.
 */
namespace GallaVex.ViewModels
{
    public class POGRNGenerationDetails
    {
        public string IteamName { get; set; }
        public string ICode { get; set; }
    }
}
