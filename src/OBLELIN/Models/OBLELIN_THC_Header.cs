/*
 * Carries the header data for one THCNO: dates, origin and destination, route, vehicle and vendor
 * details, load totals, air, rail and flight details, status flags with who changed them and when,
 * owner and third-party PAN data with document paths, and location coordinates. It is a plain set
 * of auto-properties, so nothing here derives one field from another or checks that related fields
 * agree. Mandatory dates and flags use non-nullable types that fall back to DateTime.MinValue, 0
 * or false when unset, while optional ones use Nullable<T> so absence shows up as null.
 */
using System;
using System.Web;

namespace OBLELIN.Models
{
    public class OBLELIN_THC_Header
    {
        public string THCNO { get; set; }

        public string ManualTHCNo { get; set; }

        public string THCSF { get; set; }

        /// <summary>
        /// Non-nullable DateTime, so an instance built without setting it carries
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime THCDate { get; set; }

        public string THCBRCD { get; set; }

        public string THCDESTCD { get; set; }

        public string FROMCITY { get; set; }

        public string TOCITY { get; set; }

        /// <summary>
        /// Nullable&lt;int&gt; is the same type as int?, so THCType may be null; no set of allowed
        /// values is given here.
        /// </summary>
        public Nullable<int> THCType { get; set; }

        public string RouteCategory { get; set; }

        public string RouteType { get; set; }

        public string PKDLYType { get; set; }

        public string RouteCode { get; set; }

        public string RouteName { get; set; }

        public string VehicleNO { get; set; }

        public Nullable<bool> IsMarketVehicle { get; set; }

        public Nullable<bool> IsExtraVehicle { get; set; }

        /// <summary>
        /// OpenKM and CloseKM are independent decimals that default to 0; no distance is computed
        /// from them here and no ordering between them is enforced.
        /// </summary>
        public decimal OpenKM { get; set; }

        public decimal CloseKM { get; set; }

        public decimal TotalManifest { get; set; }

        public decimal TotalDockets { get; set; }

        public decimal TotalPackages { get; set; }

        public decimal TotalActualWt { get; set; }

        public decimal TotalChargeWt { get; set; }

        /// <summary>
        /// These weight figures are nullable, unlike the Total fields above, so arithmetic on them
        /// needs a null check or the result becomes null.
        /// </summary>
        public Nullable<decimal> FreeSpace { get; set; }

        public Nullable<decimal> WtLoaded { get; set; }

        /// <summary>
        /// The flag and OverLoadReason are not linked, so a reason can be present while IsOverLoad
        /// is false, or missing while it is true.
        /// </summary>
        public bool IsOverLoad { get; set; }

        public string OverLoadReason { get; set; }

        public Nullable<decimal> WtAdjust { get; set; }

        public Nullable<decimal> TOTALWtAdjust { get; set; }

        public Nullable<decimal> TOTALWithWtAdjust { get; set; }

        public string WithWtAdjustPM { get; set; }

        public string VendorCode { get; set; }

        public string VendorName { get; set; }

        public string VendorType { get; set; }

        public string VendorAddress { get; set; }

        public string VENDORMOBNO { get; set; }

        public string VENDORPHONENO { get; set; }

        public string SUPPLYERMOBNO { get; set; }

        public string SUPPLYERCODE { get; set; }

        public string SUPPLYERNAME { get; set; }

        public string AIRAGENT { get; set; }

        public Nullable<bool> IsBrokerMemo { get; set; }

        public string BrokerMemoPath { get; set; }

        public string TripSheetNo { get; set; }

        public string FleetNo { get; set; }

        public string TAMNO { get; set; }

        public string TRACKNO { get; set; }

        /// <summary>
        /// Stored as a string, so any day arithmetic needs the caller to parse it, while the two
        /// penalty rates beside it are nullable decimals.
        /// </summary>
        public string AckDays { get; set; }

        public Nullable<decimal> AckPenalyRate { get; set; }

        public Nullable<decimal> LaterPenalyRate { get; set; }

        public string ScheduleType { get; set; }

        public string AirportCode { get; set; }

        public string AirportName { get; set; }

        public string AirportDestination { get; set; }

        public string FlightCode { get; set; }

        /// <summary>
        /// The scheduled time is kept as text, whereas the two departure dates below are
        /// Nullable&lt;DateTime&gt;.
        /// </summary>
        public string FlightScheduleTime { get; set; }

        public Nullable<System.DateTime> FlightDepatureDate { get; set; }

        public Nullable<System.DateTime> AirportDepatureDate { get; set; }

        public Nullable<bool> IsFlightUpdated { get; set; }

        public string AirWayBillNo { get; set; }

        public Nullable<bool> IsBCProcess { get; set; }

        /// <summary>
        /// Plain bools like these read false on a new instance, so false also covers "never set".
        /// </summary>
        public bool IsFinancialEdit { get; set; }

        public bool IsFinalized { get; set; }

        public bool IsClosed { get; set; }

        public string THCRemarks { get; set; }

        public string OperationalStatus { get; set; }

        public string ClosedBy { get; set; }

        public Nullable<System.DateTime> ClosedDate { get; set; }

        public bool IsCancelled { get; set; }

        public bool IsQuickChallan { get; set; }

        public string CancelBy { get; set; }

        public Nullable<System.DateTime> CancelDate { get; set; }

        public string CancelReason { get; set; }

        public string EntryBy { get; set; }

        /// <summary>
        /// EntryDate is non-nullable and defaults to DateTime.MinValue, while UpdatedDate is
        /// nullable and can stay null until an update is recorded.
        /// </summary>
        public System.DateTime EntryDate { get; set; }

        public string UpdatedBy { get; set; }

        public Nullable<System.DateTime> UpdatedDate { get; set; }

        public string LorryOwnerName { get; set; }

        public string LorryOwnerAddress { get; set; }


        public string LorryOwnerMobileNo { get; set; }
        public string LorryOwnerPanNo { get; set; }
        public bool IsSafeEx { get; set; }

        public Nullable<bool> IsReassign { get; set; }

        public string ReassignBy { get; set; }

        public Nullable<System.DateTime> ReassignDate { get; set; }

        public bool IsVehDecRequired { get; set; }

        public string FirmName { get; set; }

        /// <summary>
        /// Nullable ints with no meaning for their values defined here; PaymentByType at the end of
        /// this group follows the same pattern.
        /// </summary>
        public Nullable<int> PaymentBy { get; set; }

        public string ThirdPartyName { get; set; }
        public string ThirdPartyPANNO { get; set; }
        public Nullable<int> NoOfVehicle { get; set; }

        /// <summary>
        /// Coordinates are kept as strings and must be parsed before use; the name Long compiles
        /// because C# keywords are case-sensitive and only lowercase long is reserved.
        /// </summary>
        public string Lat { get; set; }
        public string Long { get; set; }
        public string VehicleGPSStatus { get; set; }

        public string ProprietorName { get; set; }
        public string OWNERPANNOPATH { get; set; }
        public string OWNERVEHDEPATH { get; set; }
        public string BROKERPANNOPATH { get; set; }

        public string THIRDPARTYPANNOPATH { get; set; }
        public string RCBOOKPATH { get; set; }
        public bool IsOwnerPanRequired { get; set; }
        public bool IsBrokerPanRequired { get; set; }
        public string BROKERVEHDEPATH { get; set; }
        public Nullable<int> PaymentByType { get; set; }

        public bool IsOperationallyClose { get; set; }

        public string OperationallyCloseBy { get; set; }

        public bool IsOperationallyClosebySMS { get; set; }

        public Nullable<System.DateTime> OperationallyCloseDate { get; set; }

        public bool IsEditMode { get; set; }
        public string PickUpLocation { get; set; }
        public string DropLocaion { get; set; }
        public Nullable<int> SealType { get; set; }
        public string SealNo { get; set; }

        /// <summary>
        /// Both dates are non-nullable, and LateEarly is a separate string, so nothing here
        /// computes lateness from the gap between them.
        /// </summary>
        public DateTime ActualDeptDate { get; set; }
        public DateTime ScheduleDeptDate { get; set; }
        public string LateEarly { get; set; }
        public string ScheduleNo { get; set; }
        public string ScheduleTime { get; set; }
        public string LateDepaturereason { get; set; }
        public bool IsEmpty { get; set; }
        public bool  IsCityEnabled { get; set; }
        public string DeliveryZone { get; set; }
        public string MKTVehicleNo { get; set; }
        public string ScheduleDay { get; set; }
        /// <summary>
        /// Both capacity values are nullable decimals; this class does not compute the second from
        /// the first.
        /// </summary>
        public decimal?  VehicleCapacity { get; set; }
        public decimal? VehicleCapacityUti { get; set; }
        public string TrainName { get; set; }
        public string TrainNo { get; set; }
        public string RRNo { get; set; }
        public string AirLine { get; set; }
        /// <summary>
        /// Addresses and their latitude and longitude are all strings, as are distanceInKM and
        /// approxAPITime below, so callers convert them before doing any numeric work.
        /// </summary>
        public string FromAddress { get; set; }
        public string FromAddLat { get; set; }
        public string FromAddLng { get; set; }
        public string ToAddLat { get; set; }
        public string ToAddress { get; set; }
        public string ToAddLng { get; set; }
        public string distanceInKM { get; set; }
        public string approxAPITime { get; set; }
        public string EWayBillNo { get; set; }
        /// <summary>
        /// Nullable, so a record with no e-way bill can leave the expiry date as null.
        /// </summary>
        public DateTime? EWayBillExpiredDate { get; set; }
    }
}
