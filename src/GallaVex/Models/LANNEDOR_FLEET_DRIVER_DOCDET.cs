/*
 * Holds the checks recorded for a driver's documents: two verified values, a license verification
 * date, and a string flag for each document kind. Every flag is plain text, so the type itself
 * does not limit its values.
 */
using System;

namespace GallaVex.Models
{
    public class LANNEDOR_FLEET_DRIVER_DOCDET
    {
        public string License_Verified { get; set; }
        public string Address_Verified { get; set; }
        /// <summary>
        /// This is a non-nullable DateTime, so a NULL column passed through DataRowToObject leaves
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime License_Verified_Dt { get; set; }
        public string Electricity_Bill_YN { get; set; }
        public string Telephone_Bill_YN { get; set; }
        public string BankAcc_YN { get; set; }
        public string Passport_YN { get; set; }
        public string Rationcard_YN { get; set; }
        public string ID_Passport_YN { get; set; }
        public string Driving_lic_YN { get; set; }
        public string VoterId_YN { get; set; }
        public string PAN_YN { get; set; }
        public string Thumb_Impression_YN { get; set; }
        public string Driver_Registration_Form_YN { get; set; }
    }
}
