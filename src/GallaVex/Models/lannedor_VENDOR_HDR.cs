/*
 * Holds a vendor's name and vendor code, both as strings.
 */
namespace GallaVex.Models
{
    public class lannedor_VENDOR_HDR
    {
        public string VENDORNAME { get; set; }
        public string VENDORCODE { get; set; }
    }
}
