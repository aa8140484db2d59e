/*
 * Describes one driver record as public auto-properties with no validation or behaviour, grouping
 * identity, licence, bank, contact and two address sets prefixed P_ and C_.
 */
using System;

namespace GallaVex.Models
{
    public class LANNEDOR_FLEET_DRIVERMST
    {
        /// <summary>
        /// Driver_Id is an int, so an unassigned record reads as 0.
        /// </summary>
        public int Driver_Id { get; set; }
        public string Driver_Name { get; set; }
        public string Manual_Driver_Code { get; set; }
        public string DFather_Name { get; set; }
        public string VEHNO { get; set; }
        public string License_No { get; set; }
        /// <summary>
        /// The DateTime fields are non-nullable, so any date never assigned reads as
        /// DateTime.MinValue rather than null; this also holds for D_DOB and both licence issuance
        /// dates.
        /// </summary>
        public DateTime Valdity_dt { get; set; }
        public string ActiveFlag { get; set; }
        public string Issue_By_RTO { get; set; }
        public string Name_Of_bank { get; set; }
        public string Bank_AC_Number { get; set; }
        public string IFSC_Code { get; set; }
        public string Driver_Location { get; set; }
        public string Mobileno { get; set; }
        public string P_Address { get; set; }
        public string P_City { get; set; }
        public string P_Pincode { get; set; }
        public string C_Address { get; set; }
        public string C_City { get; set; }
        public string C_Pincode { get; set; }
        public string D_category { get; set; }
        public DateTime D_DOB { get; set; }
        public string D_Ethnicity_Id { get; set; }
        public DateTime D_Lic_Initial_Issuance_Date { get; set; }
        public DateTime D_Lic_Current_Issuance_Date { get; set; }
        public string Guarantor_Name { get; set; }
        public string EntryBy { get; set; }
        public string UpdatedBy { get; set; }
    }
}
