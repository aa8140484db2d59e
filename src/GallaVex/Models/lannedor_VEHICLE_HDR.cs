/*
 * Carries a single vehicle record as a flat set of auto-properties covering identity and
 * registration, dimensions and capacities, permit, insurance and fitness validity, purchase, sale
 * and loan details, owner and driver contacts, and odometer and fuel readings. It has no methods
 * or validation, so any rule linking one field to another lives in calling code. Members of value
 * type default to 0, DateTime.MinValue or false when never assigned, so an unfilled date or amount
 * cannot be told apart from a real one; string members default to null.
 */
using System;
using System.Runtime;

namespace GallaVex.Models
{
    /// <summary>
    /// Summary description for lannedor_VEHICLE_HDR
    /// </summary>
    public class lannedor_VEHICLE_HDR
    {
        /// <summary>
        /// Vehicle_Type, VEHT_CAT, ftltype, Veh_Type_Code and TYPE_NAME are separate properties,
        /// and nothing here derives one from another.
        /// </summary>
        public string Vehicle_Type { get; set; }
        public string VEHNO { get; set; }

        public string VENDORTYPE { get; set; }

        public string VENDORCODE { get; set; }

        public decimal VEHTONS { get; set; }

        public string VEHPERMIT { get; set; }

        public string VEHROUTECD { get; set; }

        public string VEHMADEBY { get; set; }

        public string VEHMODEL { get; set; }

        public string VEHRCBKNO { get; set; }

        public string VEHREGNO { get; set; }

        public DateTime VEHREGDT { get; set; }
        /// <summary>
        /// String form kept apart from VEHREGDT; the two are not synchronised by this class, so
        /// setting one leaves the other unchanged.
        /// </summary>
        public string VEHREGDTS { get; set; }

        public string VEHCHASISNO { get; set; }

        public string VEHENGINENO { get; set; }

        public string ACTIVEFLAG { get; set; }

        public string UPDTBY { get; set; }

        public DateTime UPDTON { get; set; }

        public string Vendor_Own { get; set; }

        public DateTime Insurance_Validity_Date { get; set; }

        public DateTime Fitness_Validity_Date { get; set; }

        /// <summary>
        /// Nothing here ties usedcapacity to Capacity or Payload, so a used value above capacity is
        /// accepted.
        /// </summary>
        public decimal usedcapacity { get; set; }

        public decimal mileage { get; set; }

        public string Conrtl_branch { get; set; }

        public string VEHT_CAT { get; set; }

        public decimal Drivers { get; set; }

        public decimal length { get; set; }

        public decimal Height { get; set; }

        public decimal GVW { get; set; }

        public decimal Unld_Wt { get; set; }

        public decimal Payload { get; set; }

        public decimal rate_km { get; set; }

        public decimal width { get; set; }

        public decimal Capacity { get; set; }

        public string Vehicle_Status { get; set; }

        /// <summary>
        /// String flags such as this one, GPS_Device_Enabled, Diesel_Card_YN and ACTIVEFLAG default
        /// to null, unlike the bool Is members further down, which default to false.
        /// </summary>
        public string THC_Attached_YN { get; set; }

        public DateTime attachdt { get; set; }

        public string GPS_Device_Enabled { get; set; }

        public decimal Current_Km_Read { get; set; }

        public decimal Fuel_Tank_Cap { get; set; }

        public string Diesel_Card_YN { get; set; }

        public string ftltype { get; set; }

        public Int32 Veh_Type_Code { get; set; }

        public Int32 VEH_INTERNAL_NO { get; set; }

        public string Diesel_Card_No { get; set; }

        public DateTime Permit_Validity_Date { get; set; }

        public string CURLOC { get; set; }
        public string JS_Maintainance_Status { get; set; }
        public string COMPANY_CODE { get; set; }

        public string CertificateNo { get; set; }
        public string InsuranceNo { get; set; }
        public string RTONo { get; set; }
        public string Route_Type { get; set; }

        public decimal CFT { get; set; }
        public string CareOwnner { get; set; }
        public string InsuranceCompany { get; set; }
        public decimal InsuranceValue { get; set; }
        public string MakeCompany { get; set; }
        public string FuelType { get; set; }

        public string OwnCompanyName { get; set; }
        public DateTime Wefdate { get; set; }
        public DateTime Saledate { get; set; }
        public string SalesVoucherno { get; set; }
        public decimal SaleAmount { get; set; }

        public string PurchaseDealer { get; set; }
        public string PurchaseLocation { get; set; }
        public string PurchaseInvoiceNo { get; set; }
        public DateTime PurchaseDate { get; set; }
        public decimal PurchaseAmount { get; set; }

        public string LoanAccountNo { get; set; }
        public string LoanBankName { get; set; }
        public decimal LoanAmount { get; set; }
        /// <summary>
        /// Held as int, so only whole numbers fit here, while LoanAmount is decimal.
        /// </summary>
        public int LoanEMI { get; set; }
        public int LoanPeriodInYear { get; set; }
        public DateTime EMIDate { get; set; }
        public DateTime EMILastdate { get; set; }

        public string RTOAuthority { get; set; }

        /// <summary>
        /// Nothing here checks that each From date comes before its matching validity date above.
        /// </summary>
        public DateTime FromPermit_Validity_Date { get; set; }
        public DateTime FromInsuranceValidityDate { get; set; }
        public DateTime FromFitnessValidityDate { get; set; }
        public bool IsTCVehicle { get; set; }

        public bool IsGoneForJobOrder { get; set; }
        public bool IsVoucherCloser { get; set; }
        public bool IsVehicleSale { get; set; }
        public string PartyName { get; set; }
        public string Owner_Pan_No { get; set; }
        public string Owner_Address { get; set; }
        public string Owner_Contact_No { get; set; }

        public string DriverName { get; set; }
        public string Driver_DrivingLicNo { get; set; }
        public string DRIV_Address { get; set; }
        public string DRIV_Contact_No { get; set; }
        public string Balance_Location { get; set; }

        public string CapacityType { get; set; }
        public string BodyType { get; set; }
        public bool IsLoanClosed { get; set; }
        public string Vehicle_Available { get; set; }
        public string TYPE_NAME { get; set; }

        public string VSlipNo { get; set; }
        /// <summary>
        /// These three are double while the other readings are decimal, so arithmetic between them
        /// needs an explicit cast in C#.
        /// </summary>
        public double DieselFillLtrs { get; set; }
        public double KMPL { get; set; }
        public double Total_Trip { get; set; }

        /// <summary>
        /// Kept apart from Current_Km_Read, Last_Km_Reading and Odometer_Reading; this class never
        /// copies or compares them.
        /// </summary>
        public decimal Tmp_Current_KM_Read { get; set; }
        public string VEHICLE { get; set; }
        public decimal Last_Km_Reading { get; set; }
        public decimal Odometer_Reading { get; set; }
        public DateTime Odometer_Reading_Dt { get; set; }
        public string Odometer_Reason { get; set; }

        public Int32 SrNo { get; set; }
        public string CodeId { get; set; }
        public string CodeDesc { get; set; }
        /// <summary>
        /// Decimal is the same type as decimal, so Tran_No and Tyre_Attached behave like the other
        /// decimal members.
        /// </summary>
        public Decimal Tran_No { get; set; }
        public Decimal Tyre_Attached { get; set; }

        public string TyreSize { get; set; }
        public string BatterySize { get; set; }
        public string RouteMode { get; set; }
        public string Conrtl_branch_Name { get; set; }
        public string Coordinator { get; set; }
        public string Coordinator_Name { get; set; }
    }
}
