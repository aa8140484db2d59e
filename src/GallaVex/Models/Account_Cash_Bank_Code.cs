using System.Runtime;

namespace GallaVex.Models
{
    /// <summary>
    /// Summary description for Account_Cash_Bank_Code
    /// </summary>
    public class Account_Cash_Bank_Code
    {
        /// <summary>
        /// Value and Text are both strings, so any code number travels as text and keeps its
        /// leading zeros.
        /// </summary>
        public string Value { get; set; }

        public string Text { get; set; }

    }
}
