/*
 * Data-access service behind the portal's operations screens: each public method takes plain
 * arguments or a view model, binds them to SqlParameter objects, runs a stored procedure or SQL
 * text, and returns a DataTable, a DataSet, a scalar, or a typed list built with
 * DataRowToObject.CreateListFromTable. Most calls go through the shared GF object; a smaller group
 * calls SqlHelper directly, either on GF.GetConnstr(), on the Connstr field, or on a
 * caller-supplied SqlTransaction whose commit and rollback stay with the caller. Most methods that
 * change data first hand the command text and the same parameter array to GF.SaveRequestServices
 * and only then execute the query. A few methods build on each other: GetServiceTax calls
 * GetTaxObject, ExecuteContractLocationFreight calls ExecuteContractMinimumFreight, and
 * AddHolidaysToEDD calls IsDateHoliday once per day it moves forward. Beyond the GF object and the
 * two strings read at construction, the class keeps no state between calls.
 */
using NORBERIO.Classes;
using NORBERIO.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using Newtonsoft.Json;
using System.Linq;
using System.IO;
using System.Xml;
using OBLELIN.Controllers;
using System.Configuration;
using GallaVex.Models;
using NORBERIO.ViewModels;
using GallaVex.ViewModels;
using System.Net.Mail;
using System.Drawing;
using System.Drawing.Imaging;

namespace GallaVex
{
    public class OperationService : IOperationService
    {
        /// <summary>
        /// One GeneralFuncations instance is created per service object, and every GF call in this
        /// class goes through it, so all methods of one service instance share it.
        /// </summary>
        GeneralFuncations GF = new GeneralFuncations();
        /// <summary>
        /// Evaluated once, in the field initializer, through HttpContext.Current; if the service is
        /// constructed outside an ASP.NET request, HttpContext.Current is null and construction
        /// throws NullReferenceException.
        /// </summary>
        public string folderPath = System.Web.HttpContext.Current.Server.MapPath("~/App_Data/");
        /// <summary>
        /// Read from the DefaultConnection entry when the service is built; if that entry is
        /// missing, the indexer returns null and construction fails. ManualVouchersRule,
        /// FindOutSystemAccountCode, CheckLocation and NextVoucherno pass this string straight to
        /// SqlHelper or SqlConnection, while the other methods obtain their connection through GF.
        /// </summary>
        private string Connstr = ConfigurationManager.ConnectionStrings["DefaultConnection"].ConnectionString;

        #region MF Generation

        //--- MF Generation begin -------
        public List<LoadingSheetDatatable> DocketListForMFGeneration(string BaseLocationCode, string NextStop, string TransferMode, string DateFrom, string DateTo,
            string DestinationList, string DocketList, string MFDate, string LoadingBy, string RateType)
        {
            // The procedure takes fourteen positional arguments. Positions seven to nine are fixed
            // empty literals and position twelve is the literal 'N', so only ten values come from
            // the caller. The names in this text must match the SqlParameter names below, because
            // binding is by name, not by position in the array.
            string query = "exec usp_DocketList_For_MF_Generation_ver4 @BaseLocationCode,@NextStop,@TransferMode,@DateFrom," +
                "@DateTo,@DestinationList,'','','',@DocketList,@MFDate,'N',@LoadingBy,@RateType";
            DataTable dtDocketList = GF.GetDataTableFromSP(query, new SqlParameter("@BaseLocationCode", BaseLocationCode), new SqlParameter("@NextStop", NextStop), new SqlParameter("@TransferMode", TransferMode),
                new SqlParameter("@DateFrom", DateFrom), new SqlParameter("@DateTo", DateTo), new SqlParameter("@DestinationList", DestinationList), new SqlParameter("@DocketList", DocketList),
                new SqlParameter("@MFDate", MFDate), new SqlParameter("@LoadingBy", LoadingBy), new SqlParameter("@RateType", RateType));
            List<LoadingSheetDatatable> lstDocketList = DataRowToObject.CreateListFromTable<LoadingSheetDatatable>(dtDocketList);
            return lstDocketList;
        }

        /// <summary>
        /// Same query-then-map pattern with four filters; the dates arrive as strings and are bound
        /// unchanged, so their format is whatever the caller sends.
        /// </summary>
        public List<OBLELIN_Internal_Movement> InternalDocumentListForMFGeneration(string BaseLocationCode, string NextStop,  string DateFrom, string DateTo)
        {
            string query = "exec USP_GetInternalDocument_For_MF_Generation @BaseLocationCode,@NextStop,@DateFrom" +
                ",@DateTo";
            DataTable dtDocketList = GF.GetDataTableFromSP(query, new SqlParameter("@BaseLocationCode", BaseLocationCode), new SqlParameter("@NextStop", NextStop), new SqlParameter("@DateFrom", DateFrom),
                new SqlParameter("@DateTo", DateTo));
            List<OBLELIN_Internal_Movement> lstDocketList = DataRowToObject.CreateListFromTable<OBLELIN_Internal_Movement>(dtDocketList);
            return lstDocketList;
        }

        /// <summary>
        /// Fetches the dockets for a single TCNO value and returns them in the same
        /// LoadingSheetDatatable shape as DocketListForMFGeneration.
        /// </summary>
        public List<LoadingSheetDatatable> DocketListFromLSForMFGeneration(string TCNO)
        {
            string query = "exec LannedorNet_DocketList_LS_For_MF @TCNO";
            DataTable dtDocketList = GF.GetDataTableFromSP(query, new SqlParameter("@TCNO", TCNO));
            List<LoadingSheetDatatable> lstDocketList = DataRowToObject.CreateListFromTable<LoadingSheetDatatable>(dtDocketList);
            return lstDocketList;
        }

        /// <summary>
        /// Type selects the procedure. Exactly "LS" runs usp_LoadingSheet_Generate with six
        /// arguments. Any other value, including null or a different casing such as "ls", runs
        /// usp_Manifest_Generate_NewPortal, which also receives xmlTCTRNIM and BaseCompanyCode. The
        /// returned table is whatever that procedure produces.
        /// </summary>
        public DataTable MFGeneration(string BaseLocationCode, string LsDate,
            string xmlTCHDR, string xmlTCTRN, string xmlWTDS, string xmlTCTRNIM, string BaseFinYear, string Type, string BaseCompanyCode)
        {
            string query = "";
            SqlParameter[] parameters;
            if (Type == "LS")
            {
                query = "exec usp_LoadingSheet_Generate @BaseLocationCode,@LsDate,@xmlTCHDR" +
                     ",@xmlTCTRN,@xmlWTDS,@BaseFinYear";
                // The three XML strings are trimmed before binding, so each must be non-null on
                // this path. xmlTCTRNIM is not touched here and may be null.
                parameters = new SqlParameter[] { new SqlParameter("@BaseLocationCode", BaseLocationCode), new SqlParameter("@LsDate", LsDate), new SqlParameter("@xmlTCHDR", xmlTCHDR.Trim()),
                    new SqlParameter("@xmlTCTRN", xmlTCTRN.Trim()), new SqlParameter("@xmlWTDS", xmlWTDS.Trim()), new SqlParameter("@BaseFinYear", BaseFinYear) };
            }
            else
            {
                query = "exec usp_Manifest_Generate_NewPortal @BaseLocationCode,@LsDate,@xmlTCHDR,@xmlTCTRN" +
                     ",@xmlWTDS,@xmlTCTRNIM,@BaseFinYear,@BaseCompanyCode";
                // xmlTCTRNIM is trimmed on this path too, so it must be non-null whenever Type is
                // not "LS".
                parameters = new SqlParameter[] { new SqlParameter("@BaseLocationCode", BaseLocationCode), new SqlParameter("@LsDate", LsDate), new SqlParameter("@xmlTCHDR", xmlTCHDR.Trim()),
                    new SqlParameter("@xmlTCTRN", xmlTCTRN.Trim()), new SqlParameter("@xmlWTDS", xmlWTDS.Trim()), new SqlParameter("@xmlTCTRNIM", xmlTCTRNIM.Trim()),
                    new SqlParameter("@BaseFinYear", BaseFinYear), new SqlParameter("@BaseCompanyCode", BaseCompanyCode) };
            }
            // This call runs before the procedure executes, so it happens even when execution
            // later fails. Single quotes in the text are doubled, and the tag is "MFGeneration"
            // plus Type, for example "MFGenerationLS".
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "MFGeneration" + Type, "", "", parameters);           
            // The same parameter array is passed again for the actual execution.
            DataTable dtDocketList = GF.GetDataTableFromSP(query, parameters);
            return dtDocketList;
        }
        /// <summary>
        /// Only the location varies; the second procedure argument is always 'N'.
        /// </summary>
        public DataTable ListLsForMF(string BaseLocationCode)
        {
            string query = "exec LannedorNet_List_LS_For_MF @BaseLocationCode,'N'";
            DataTable dtDocketList = GF.GetDataTableFromSP(query, new SqlParameter("@BaseLocationCode", BaseLocationCode));
            return dtDocketList;
        }
        #endregion

        #region DRS Updation

        /// <summary>
        /// DRSNoList is bound as one string; how it is split into individual numbers is left to
        /// usp_drs_for_updation.
        /// </summary>
        public DataTable DRSUpdateList(string BaseLocationCode, string DateFrom, string DateTo, string DRSNoList)
        {
            string query = "exec usp_drs_for_updation @BaseLocationCode,@DateFrom" +
                ",@DateTo,@DRSNoList";
            DataTable dtvw_DRS_Summary = GF.GetDataTableFromSP(query, new SqlParameter("@BaseLocationCode", BaseLocationCode), new SqlParameter("@DateFrom", DateFrom), new SqlParameter("@DateTo", DateTo),
                new SqlParameter("@DRSNoList", DRSNoList));
            return dtvw_DRS_Summary;
        }
        /// <summary>
        /// Returns summary rows for a single DRSNo, mapped onto vw_DRS_Summary.
        /// </summary>
        public List<vw_DRS_Summary> GetUpdateDRSSummaryList(string DRSNo)
        {
            string query = "exec usp_DRS_Summary @DRSNo";
            DataTable dtvw_DRS_Summary = GF.GetDataTableFromSP(query, new SqlParameter("@DRSNo", DRSNo));
            List<vw_DRS_Summary> lstvw_DRS_Summary = DataRowToObject.CreateListFromTable<vw_DRS_Summary>(dtvw_DRS_Summary);
            return lstvw_DRS_Summary;
        }
        /// <summary>
        /// Uses a different procedure from GetUpdateDRSSummaryList but maps its rows onto the same
        /// vw_DRS_Summary type.
        /// </summary>
        public List<vw_DRS_Summary> GetDRSDevelieryList(string DRSNo)
        {
            string query = "exec OBLELIN_DRS_DeliveryList @DRSNo";
            DataTable dtvw_DRS_Summary = GF.GetDataTableFromSP(query, new SqlParameter("@DRSNo", DRSNo));
            List<vw_DRS_Summary> lstvw_DRS_Summary = DataRowToObject.CreateListFromTable<vw_DRS_Summary>(dtvw_DRS_Summary);
            return lstvw_DRS_Summary;
        }


        /// <summary>
        /// Success means the first table's first row holds "1" in its second column (index 1). A
        /// null DataSet, no tables, no rows, or any other value gives false. InsertUpdateDRS checks
        /// the first column instead, so the two procedures report their result in different
        /// positions.
        /// </summary>
        public bool Insert_DRS_Update_Single(string empcd, string XML)
        {
            bool status = false;
            string query = "exec usp_XML_DRS_Update_Single_NewPortal @empcd,@XML";
            SqlParameter[] parameters = { new SqlParameter("@empcd", empcd), new SqlParameter("@XML", XML) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "Insert_DRS_Update_Single", "", "", parameters);
            var dt = GF.GetDataSetFromSP(query, parameters);
            // The && chain short-circuits, so Rows[0][1] is read only after a table with at least
            // one row is known to exist. A row with fewer than two columns would still throw.
            if (dt != null && dt.Tables.Count > 0 && dt.Tables[0] != null && dt.Tables[0].Rows.Count > 0 && dt.Tables[0].Rows[0][1].ToString() =="1")
            {
                status = true;
            }
            return status;
        }

        /// <summary>
        /// Four filters bound by name; Brcd and Ratetype travel as plain strings.
        /// </summary>
        public List<vw_dockets_for_drs_updation_New> GetUpdateDRSList(string DRSNo, string UnloadBy, string Ratetype,string Brcd)
        {
            string query = "exec usp_dockets_for_drs_updation_NewPortal @DRSNo,@UnloadBy,@Ratetype,@Brcd";
            DataTable dtvw_DRS_Summary = GF.GetDataTableFromSP(query, new SqlParameter("@DRSNo", DRSNo), new SqlParameter("@UnloadBy", UnloadBy), new SqlParameter("@Ratetype", Ratetype),
                new SqlParameter("@Brcd", Brcd));
            List<vw_dockets_for_drs_updation_New> lstvw_DRS_Summary = DataRowToObject.CreateListFromTable<vw_dockets_for_drs_updation_New>(dtvw_DRS_Summary);
            return lstvw_DRS_Summary;
        }
        /// <summary>
        /// Takes no arguments, so GF.GetDataTableFromSP is called with the query alone.
        /// </summary>
        public List<Lannedor_Master_General> GetDeliveryResion()
        {
            string query = "exec usp_Get_DeliveryReasons";
            DataTable dtvw_DRS_Summary = GF.GetDataTableFromSP(query);
            List<Lannedor_Master_General> lstvw_DRS_Summary = DataRowToObject.CreateListFromTable<Lannedor_Master_General>(dtvw_DRS_Summary);
            return lstvw_DRS_Summary;
        }
        /// <summary>
        /// Same save-then-execute order as Insert_DRS_Update_Single, but success here means the
        /// first column (index 0) of the first row is "1".
        /// </summary>
        public bool InsertUpdateDRS(string empcd, string XML)
        {
            bool status = false;
            string query = "exec usp_XML_DRS_Update @empcd,@XML";
            SqlParameter[] parameters = { new SqlParameter("@empcd", empcd), new SqlParameter("@XML", XML) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "InsertUpdateDRS", "", "", parameters);
            var dt = GF.GetDataSetFromSP(query, parameters);
            if (dt != null && dt.Tables.Count>0 && dt.Tables[0] != null && dt.Tables[0].Rows.Count>0 && dt.Tables[0].Rows[0][0].ToString() == "1")
            {
                status = true;
            }
            return status;
        }
        #endregion

        #region Arrival / Unloading of Incoming THC
        /// <summary>
        /// Type "1" runs the incoming-THC search with eight filters, including TransportMode. Type
        /// "2" runs usp_Stock_For_Update with seven filters in a different order and without
        /// TransportMode. For any other Type, query stays empty and parameters stays an empty array
        /// when the GF call is made.
        /// </summary>
        public DataTable THCArrivalStockUpdateList(string incomingat, string fromdt, string todt, string thcno, string departedfrom, string vehno, string Dockno, string Type
            ,string TransportMode)
        {
            string query = "";
            // Initialised to an empty array so the variable is definitely assigned even when Type
            // matches neither branch.
            SqlParameter[] parameters = { };
            if (Type =="1")
            {
                query = "exec usp_Incoming_THC_Ver1 @incomingat,@fromdt" +
                    ",@todt,@thcno,@departedfrom,@vehno,@Dockno,@TransportMode";
                parameters = new SqlParameter[] { new SqlParameter("@incomingat", incomingat), new SqlParameter("@fromdt", fromdt), new SqlParameter("@todt", todt),
                    new SqlParameter("@thcno", thcno), new SqlParameter("@departedfrom", departedfrom), new SqlParameter("@vehno", vehno), new SqlParameter("@Dockno", Dockno),
                    new SqlParameter("@TransportMode", TransportMode) };
            }
            if (Type == "2")
            {
                query = "exec usp_Stock_For_Update @incomingat,@thcno,@departedfrom" + 
                    ",@Dockno,@vehno,@fromdt,@todt";
                parameters = new SqlParameter[] { new SqlParameter("@incomingat", incomingat), new SqlParameter("@thcno", thcno), new SqlParameter("@departedfrom", departedfrom),
                    new SqlParameter("@Dockno", Dockno), new SqlParameter("@vehno", vehno), new SqlParameter("@fromdt", fromdt), new SqlParameter("@todt", todt) };
            }
           
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;
        }
        /// <summary>
        /// Lookup by THC number alone; every returned row is mapped, although the caller usually
        /// expects one.
        /// </summary>
        public List<vw_Incoming_THC> GetTHCDetailsObject(string THCNO)
        {
            string query = "exec Get_Incoming_THC_details @THCNO";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@THCNO", THCNO));
            List<vw_Incoming_THC> lstvw_Incoming_THC = DataRowToObject.CreateListFromTable<vw_Incoming_THC>(dt);
            return lstvw_Incoming_THC;
        }
        /// <summary>
        /// Stock lines for one THC at one branch; both values are needed by the procedure.
        /// </summary>
        public List<vw_Stock_For_Update> GetStockUpdateObject(string THCNO,string BRCD)
        {
            string query = "exec usp_StockUpdateList @THCNO,@BRCD";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@THCNO", THCNO), new SqlParameter("@BRCD", BRCD));
            List<vw_Stock_For_Update> lstvw_Stock_For_Update = DataRowToObject.CreateListFromTable<vw_Stock_For_Update>(dt);
            return lstvw_Stock_For_Update;
        }
        /// <summary>
        /// The twenty-three arguments map one-to-one onto the procedure parameters. Dates go as
        /// DateTime, amounts as decimal, IsDeps as int, and the bool IsMathadi is sent as the
        /// string "1" or "0" rather than as a bit.
        /// </summary>
        public DataTable AddEditTHCArrivalDetails(string thcno, string brcd, DateTime arrvdt, 
            string arrvtm, string seal, string sealstatus, string inremark, string empcd, 
            string latearrival, string openkm, string closekm, string Seal_in_Reason,
            decimal Charge,decimal Rate,string LoadingBy,string ChargeType,string VendorCode,
            string VendorName,bool IsMathadi,string SlipNo,decimal Amt,DateTime date,int IsDeps)
        {
            string query = "exec usp_Update_Incoming_THC_NewPortal @thcno,@brcd,@arrvdt" +
                 ",@arrvtm,@seal,@sealstatus,@inremark,@empcd,"
                 + "@latearrival,@openkm,@closekm,@Seal_in_Reason,@Charge,@Rate,"
                 + "@LoadingBy,@ChargeType,@VendorCode,@VendorName,@IsMathadi,"
                 + "@SlipNo,@Amt,@date,@IsDeps";

            SqlParameter[] parameters = { new SqlParameter("@thcno", thcno), new SqlParameter("@brcd", brcd), new SqlParameter("@arrvdt", arrvdt), new SqlParameter("@arrvtm", arrvtm),
                new SqlParameter("@seal", seal), new SqlParameter("@sealstatus", sealstatus), new SqlParameter("@inremark", inremark), new SqlParameter("@empcd", empcd),
                new SqlParameter("@latearrival", latearrival), new SqlParameter("@openkm", openkm), new SqlParameter("@closekm", closekm), new SqlParameter("@Seal_in_Reason", Seal_in_Reason),
                new SqlParameter("@Charge", Charge), new SqlParameter("@Rate", Rate), new SqlParameter("@LoadingBy", LoadingBy), new SqlParameter("@ChargeType", ChargeType),
                new SqlParameter("@VendorCode", VendorCode), new SqlParameter("@VendorName", VendorName), new SqlParameter("@IsMathadi", IsMathadi ? "1" : "0"),
                new SqlParameter("@SlipNo", SlipNo), new SqlParameter("@Amt", Amt), new SqlParameter("@date", date), new SqlParameter("@IsDeps", IsDeps) };
            // Runs before execution with the same array, following the save-then-execute order
            // used by other write methods.
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "AddEditTHCArrivalDetails", "", "", parameters);            
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;
        }
        /// <summary>
        /// Stock update with one XML payload for a THC and branch; save-then-execute order, with
        /// the raw result table returned.
        /// </summary>
        public DataTable AddEditStockUpdateDetails(string thcno, string brcd,  string Xml)
        {
            string query = "exec usp_XML_Stock_Update_NewPortal @thcno,@brcd,@Xml";
            SqlParameter[] parameters = { new SqlParameter("@thcno", thcno), new SqlParameter("@brcd", brcd), new SqlParameter("@Xml", Xml) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "AddEditStockUpdateDetails", "", "", parameters);            
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;

        }

        /// <summary>
        /// Selects three ISNULL-defaulted columns but returns only the first, Sealno_out, from the
        /// first row. A thcno with no summary row leaves Rows empty, and Rows[0] throws
        /// IndexOutOfRangeException.
        /// </summary>
        public string GetSealNoDetails(string thc)
        {
            string query = "SELECT Sealno_out = ISNULL(Sealno_out,''),Openkm = ISNULL(Openkm,''),CloseKm = ISNULL(CloseKm,'') FROM lannedor_thc_summary WHERE thcno = @thc";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@thc", thc));
            return dt.Rows[0][0].ToString();
        }
        #endregion

        #region Challan Entry Data 
        /// <summary>
        /// The result is the procedure's first table as returned by the GF call; DOCTYP and
        /// findetval are bound unchanged.
        /// </summary>
        public DataTable ChallanEntry(string HDR_DETAILS,string DET_DETAILS,string findetval, string BaseLocationCode, string BaseFinYear, string DOCTYP, string BaseCompanyCode)
        {          
            string query = " exec Webxnet_THC_PRS_DRS_InsertDATA_NewPortal @HDR_DETAILS" +
                 ",@DET_DETAILS,@findetval,@BaseLocationCode" +
                 ",@BaseFinYear,@DOCTYP,@BaseCompanyCode ";
            // Every '&' in the header and detail XML becomes "&amp;" before trimming, so callers
            // pass unescaped text. Text that is already escaped gets escaped a second time. Both
            // strings must be non-null.
            SqlParameter[] parameters = { new SqlParameter("@HDR_DETAILS", HDR_DETAILS.Replace("&", "&amp;").Trim()), new SqlParameter("@DET_DETAILS", DET_DETAILS.Replace("&", "&amp;").Trim()),
                new SqlParameter("@findetval", findetval), new SqlParameter("@BaseLocationCode", BaseLocationCode), new SqlParameter("@BaseFinYear", BaseFinYear), new SqlParameter("@DOCTYP", DOCTYP),
                new SqlParameter("@BaseCompanyCode", BaseCompanyCode) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "ChallanEntry","","", parameters);
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;
        }

        /// <summary>
        /// Vendor types for a route mode; the procedure name is bracketed in the text, which T-SQL
        /// accepts the same as an unbracketed name.
        /// </summary>
        public List<VendorType> GetVendorType(string RouteMode)
        {
            string query = "exec [usp_Vendor_Types] @RouteMode";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@RouteMode", RouteMode));
            List<VendorType> lstVendorType = DataRowToObject.CreateListFromTable<VendorType>(dt);
            return lstVendorType;
        }

        /// <summary>
        /// Plain SQL text rather than a procedure; rows are filtered by Location and ordered by
        /// Zoneid.
        /// </summary>
        public List<lannedor_Delivery_Zone> GetDeliveryZone(string Location)
        {
            string query = "SELECT * FROM lannedor_Delivery_Zone where Location=@Location order by Zoneid";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Location", Location));
            List<lannedor_Delivery_Zone> lstVendorType = DataRowToObject.CreateListFromTable<lannedor_Delivery_Zone>(dt);
            return lstVendorType;
        }

        /// <summary>
        /// Arguments are bound by name; the text order is VendorType, Location, Username,
        /// documentType, matching the method signature.
        /// </summary>
        public List<Vendors> GetVendorsFromVendorType(string VendorType, string Location,string Username, string documentType)
        {
            string query = "EXEC usp_Vendors @VendorType, @Location, @Username, @documentType";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@VendorType", VendorType), new SqlParameter("@Location", Location),
                new SqlParameter("@Username", Username), new SqlParameter("@documentType", documentType));
            List<Vendors> lstVendors = DataRowToObject.CreateListFromTable<Vendors>(dt);
            return lstVendors;
        }

        /// <summary>
        /// The procedure's argument order differs from the method signature: VendType first, then
        /// Location, RouteMode, RouteName and THCType. Name binding keeps each value in the right
        /// slot.
        /// </summary>
        public List<Vendors> GetVendorsForChallanFromRouteVendType(string RouteMode, string RouteName, string VendType, string Location, string THCType)
        {
            string query = "EXEC USP_GetVendorsForChallanFromRouteVendType @VendType, @Location, @RouteMode, @RouteName, @THCType";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@VendType", VendType), new SqlParameter("@Location", Location), new SqlParameter("@RouteMode", RouteMode),
                new SqlParameter("@RouteName", RouteName), new SqlParameter("@THCType", THCType));
            List<Vendors> lstVendors = DataRowToObject.CreateListFromTable<Vendors>(dt);
            return lstVendors;
        }

        public List<lannedor_VEHICLE_HDR> GetVehicleFromVendor(string VendorType, string Vendor) //EXEC usp_Vendor_Vehicles '21281','V'
        {
            // Vendor comes before VendorType in the procedure call, the reverse of the method's
            // own argument order.
            string query = "exec [usp_Vendor_Vehicles] @Vendor,@VendorType";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Vendor", Vendor), new SqlParameter("@VendorType", VendorType));
            List<lannedor_VEHICLE_HDR> lstVehicleHdr = DataRowToObject.CreateListFromTable<lannedor_VEHICLE_HDR>(dt);
            return lstVehicleHdr;
        }

        public List<Routes> GetRouteFromRouteType(string RouteType, string Location,string IsEmpty) //exec [usp_RouteNames_For_New_THC_ver2] 'HQTR','','Y'
        {
            // Location is passed first and RouteType second, the reverse of the method's first two
            // arguments.
            string query = "exec [usp_RouteNames_For_New_THC_ver2] @Location,@RouteType,@IsEmpty";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Location", Location), new SqlParameter("@RouteType", RouteType), new SqlParameter("@IsEmpty", IsEmpty));
            List<Routes> lstRoutes = DataRowToObject.CreateListFromTable<Routes>(dt);
            return lstRoutes;
        }
        /// <summary>
        /// Trip sheets for a single vehicle number.
        /// </summary>
        public List<Tripsheet> GetTripsheetFromVehicle(string VehicleNo)
        {
            string query = "exec [usp_TripSheetListForTHC] @VehicleNo";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@VehicleNo", VehicleNo));
            List<Tripsheet> lstTripsheets = DataRowToObject.CreateListFromTable<Tripsheet>(dt);
            return lstTripsheets;
        }

        /// <summary>
        /// Vehicle types for a single vehicle number.
        /// </summary>
        public List<VehicleType> GetVehicleTypeFromVehicle(string VehicleNo)//EXEC [usp_Vehicle_Types] 'LBTW24JNDL'
        {
            string query = "exec [usp_Vehicle_Types] @VehicleNo";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@VehicleNo", VehicleNo));
            List<VehicleType> lstVehicleTypes = DataRowToObject.CreateListFromTable<VehicleType>(dt);
            return lstVehicleTypes;
        }

        /// <summary>
        /// Seven filters, bound by name, in the order VehicleNo, Location, RouteMode, RouteName,
        /// vendor_type, VendorCode, THCType.
        /// </summary>
        public List<VehicleType> GetVehicleTypesForChallanFromRouteVendType(string VehicleNo, string RouteMode, string RouteName, string vendor_type, string VendorCode, string Location, string THCType)
        {
            string query = "exec [usp_Vehicle_TypesForChallanFromRouteVendType] @VehicleNo,@Location,@RouteMode,@RouteName,@vendor_type,@VendorCode,@THCType";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@VehicleNo", VehicleNo), new SqlParameter("@Location", Location), new SqlParameter("@RouteMode", RouteMode), new SqlParameter("@RouteName", RouteName),
                new SqlParameter("@vendor_type", vendor_type), new SqlParameter("@VendorCode", VendorCode), new SqlParameter("@THCType", THCType));
            List<VehicleType> lstVehicleTypes = DataRowToObject.CreateListFromTable<VehicleType>(dt);
            return lstVehicleTypes;
        }

        /// <summary>
        /// AsOnDate is bound as a string; BrachCode keeps its spelling as the parameter name in
        /// both the text and the SqlParameter, so the two stay matched.
        /// </summary>
        public List<AssignAssetBranchWise> GetBranchWiseTablet(string AsOnDate, string BrachCode, string type, string assetCode, string EmpCode)
        {
            string query = "EXEC USP_Assign_To_Employee_Report @AsOnDate,@BrachCode,@type,@assetCode,@EmpCode";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@AsOnDate", AsOnDate), new SqlParameter("@BrachCode", BrachCode), new SqlParameter("@type", type),
                new SqlParameter("@assetCode", assetCode), new SqlParameter("@EmpCode", EmpCode));
            List<AssignAssetBranchWise> lstContract = DataRowToObject.CreateListFromTable<AssignAssetBranchWise>(dt);
            return lstContract;
        }


        /// <summary>
        /// FTL types for a vehicle number, mapped onto FTLType.
        /// </summary>
        public List<FTLType> GetFTLTypeFromVehicle(string VehicleNo)//EXEC [usp_FTL_Types] 'LBTW24JNDL'
        {
            string query = "exec [usp_FTL_Types] @VehicleNo";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@VehicleNo", VehicleNo));
            List<FTLType> lstFTLTypes = DataRowToObject.CreateListFromTable<FTLType>(dt);
            return lstFTLTypes;
        }

        /// <summary>
        /// Vehicle detail rows mapped onto vw_Vehicles.
        /// </summary>
        public List<vw_Vehicles> GetVehicleDetails(string VehicleNo)
        {
            string query = "exec [usp_Vehicles_NewPortal] @VehicleNo";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@VehicleNo", VehicleNo));
            List<vw_Vehicles> lstTypes = DataRowToObject.CreateListFromTable<vw_Vehicles>(dt);
            return lstTypes;
        }

        /// <summary>
        /// Uses a separate procedure but maps its rows onto the same vw_Vehicles type as
        /// GetVehicleDetails.
        /// </summary>
        public List<vw_Vehicles> GetVehicleStartKM(string VehicleNo) //exec Usp_Get_Start_KM_For_Vehicle'HR55AY4259'
        {
            string query = "exec [Usp_Get_Start_KM_For_Vehicle] @VehicleNo";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@VehicleNo", VehicleNo));
            List<vw_Vehicles> lstTypes = DataRowToObject.CreateListFromTable<vw_Vehicles>(dt);
            return lstTypes;
        }

        /// <summary>
        /// Driver rows for one trip sheet number, mapped onto Drivers.
        /// </summary>
        public List<Drivers> GetDriverDetailsFromTripsheet(string TripsheetNo) //EXEC [usp_TS_DriverInfo_NewPortal] '44257'
        {
            string query = "exec [usp_TS_DriverInfo_NewPortal] @TripsheetNo";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@TripsheetNo", TripsheetNo));
            List<Drivers> lstVehicleHdr = DataRowToObject.CreateListFromTable<Drivers>(dt);
            return lstVehicleHdr;
        }

        public List<Lannedor_Master_General> GetAirport(string Location) //select CodeId=Airportcode,CodeDesc=Airportname from lannedor_Master_Airport a inner join lannedor_location l on City=loccity where isnull(a.activeflag,'N')='Y'  and loccode='HQTR'
        {
            // Airports whose City equals the loccity of the given location code. A NULL activeflag
            // counts as 'N', so only airports explicitly flagged 'Y' are returned.
            string query = "select CodeId=Airportcode,CodeDesc=Airportname from lannedor_Master_Airport a inner join lannedor_location l on City=loccity where isnull(a.activeflag,'N')='Y'  and loccode=@Location";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Location", Location));
            List<Lannedor_Master_General> lstLannedor_Master_General = DataRowToObject.CreateListFromTable<Lannedor_Master_General>(dt);
            return lstLannedor_Master_General;
        }

        public List<Lannedor_Master_General> GetFlights(string AirLine, string Airport) //select CodeId=a.Flightcode,CodeDesc=Flightnumber from lannedor_Master_Flight_Schedule_Hdr  a inner join lannedor_Master_Flight_Schedule_Det b on a.Flightcode=b.Flightcode where Airlinecode='AR001' and isnull(Airportcode,fromAirportcode)='BOM' and isnull(activeflag,'N')='Y'
        {
            // Flights for an airline at an airport. When the detail row's Airportcode is NULL,
            // fromAirportcode is compared instead. Schedules with a NULL or non-'Y' activeflag are
            // excluded.
            string query = "select CodeId=a.Flightcode,CodeDesc=Flightnumber from lannedor_Master_Flight_Schedule_Hdr  a inner join lannedor_Master_Flight_Schedule_Det b on a.Flightcode=b.Flightcode where Airlinecode=@AirLine and isnull(Airportcode,fromAirportcode)=@Airport and isnull(activeflag,'N')='Y'";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@AirLine", AirLine), new SqlParameter("@Airport", Airport));
            List<Lannedor_Master_General> lstLannedor_Master_General = DataRowToObject.CreateListFromTable<Lannedor_Master_General>(dt);
            return lstLannedor_Master_General;
        }

        /// <summary>
        /// Departure time as hh:mi:ss text (CONVERT style 108). When the scalar comes back null,
        /// "00:00:00" is returned. Flight and Airport must be non-null, because ToString is called
        /// on them before binding.
        /// </summary>
        public string GetFlightSchTime(string Flight, string Airport)//SELECT TM=convert(varchar,dep_time,108) FROM lannedor_Master_Flight_Schedule_Det WHERE Flightcode='FC0102' and Airportcode='BOM'
        {
            string TM = "00:00:00";           
            string query = "SELECT TM=convert(varchar,dep_time,108) FROM lannedor_Master_Flight_Schedule_Det WHERE Flightcode=@Flight and Airportcode=@Airport";
            TM = GF.executeScalerQuery(query, new SqlParameter("@Flight", Flight.ToString()), new SqlParameter("@Airport", Airport.ToString()));
            if (TM == null) TM = "00:00:00";
            return TM;
        }

        public List<BookedBy> GetBookcedBy(string BookcedByTYpe,string Location, string Username)
        {
            // Location goes first in the procedure call, then the type, then the user name.
            string query = "exec [usp_AllotToList_For_PRS] @Location,@BookcedByTYpe,@Username";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Location", Location), new SqlParameter("@BookcedByTYpe", BookcedByTYpe), new SqlParameter("@Username", Username));
            List<BookedBy> lstBookedBy = DataRowToObject.CreateListFromTable<BookedBy>(dt);
            return lstBookedBy;
        }

        /// <summary>
        /// Turns the filter view model into thirteen procedure arguments, applying defaults field
        /// by field before the call.
        /// </summary>
        public List<PRSDRSGC> GetDocketListfromPRSDRS(OBLELIN.ViewModels.GCFilter GC, string Location )
        {
            string FDate = "";
            string TDate = "";
            string DATETYPE = "";
            string PAYBAS = "";
            string TRNMOD = "";
            string BUSTYPE = "";
            string BookedByType = "";
            string BOOKED_BY = "";
            string GCNO = "";
            string LoadingBy = "";
            string ChargeType = "";

            // "dd MMM yyy" prints the day, the month abbreviation from the current culture, and
            // the year with at least three digits, so a four-digit year appears in full.
            FDate = GC.FromDate.ToString("dd MMM yyy");
            TDate = GC.ToDate.ToString("dd MMM yyy");
            DATETYPE = GC.DATETYPE;
            // PAYBAS, TRNMOD, BUSTYPE and BookedByType fall back to "All" when null or empty.
            // BookedBy, GCNO, LoadingBy and ChargeType fall back to "" only when null, so an empty
            // value there passes through unchanged.
            if (GC.PAYBAS == null || GC.PAYBAS == "") PAYBAS = "All";
            else PAYBAS = GC.PAYBAS;
            if (GC.TRNMOD == null || GC.TRNMOD == "") TRNMOD = "All";
            else TRNMOD = GC.TRNMOD;
            if (GC.BUSTYPE == null || GC.BUSTYPE == "") BUSTYPE = "All";
            else BUSTYPE = GC.BUSTYPE;
            if (GC.BookedByType == null || GC.BookedByType == "") BookedByType = "All";
            else BookedByType = GC.BookedByType;
            if (GC.BookedBy == null) BOOKED_BY = "";
            else BOOKED_BY = GC.BookedBy;
            if (GC.GCNO == null) GCNO = ""; else GCNO  = GC.GCNO;
            if (GC.LoadingBy == null) LoadingBy = ""; else LoadingBy = GC.LoadingBy;
            if (GC.ChargeType == null) ChargeType = ""; else ChargeType = GC.ChargeType;
            string query = "exec [LanneDor_Docketlist_for_PRSDRS_Generation_NewPortal] @FDate,@TDate" +
                                ",@DATETYPE,@PAYBAS"
                                + ",@TRNMOD,@BUSTYPE,@BookedByType,@DOCTYP,@Location" 
                                +",@GCNO,@BOOKED_BY,@LoadingBy,@ChargeType";
            // GC.DOCTYP is the only filter bound straight from the model with no default applied.
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@FDate", FDate), new SqlParameter("@TDate", TDate), new SqlParameter("@DATETYPE", DATETYPE), new SqlParameter("@PAYBAS", PAYBAS),
                new SqlParameter("@TRNMOD", TRNMOD), new SqlParameter("@BUSTYPE", BUSTYPE), new SqlParameter("@BookedByType", BookedByType), new SqlParameter("@DOCTYP", GC.DOCTYP),
                new SqlParameter("@Location", Location), new SqlParameter("@GCNO", GCNO), new SqlParameter("@BOOKED_BY", BOOKED_BY), new SqlParameter("@LoadingBy", LoadingBy),
                new SqlParameter("@ChargeType", ChargeType));
            List<PRSDRSGC> lstPRSDRSGCs = DataRowToObject.CreateListFromTable<PRSDRSGC>(dt);
            return lstPRSDRSGCs;
        }

        public List<MFDetails> GeMFListFromRoute(string Route, string IsBCProcess)//exec [usp_MF_Available_For_New_THC] 'AHDPNJALI','N'
        {
            // IsBCProcess is passed as a string flag beside the route code.
            string query = "exec [usp_MF_Available_For_New_THC] @Route,@IsBCProcess";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Route", Route), new SqlParameter("@IsBCProcess", IsBCProcess));
            List<MFDetails> lstMFDetails = DataRowToObject.CreateListFromTable<MFDetails>(dt);
            return lstMFDetails;
        }

        public List<ChallanCharges> GetChargesDetails(string ChargeType)//exec [LannedorNet_CLList_Of_FinDet] 'IN'
        {
            // Charge definitions for one charge type, mapped onto ChallanCharges.
            string query = "exec [LannedorNet_CLList_Of_FinDet] @ChargeType";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@ChargeType", ChargeType));
            List<ChallanCharges> lstChallanCharges = DataRowToObject.CreateListFromTable<ChallanCharges>(dt);
            return lstChallanCharges;
        }

        public List<RouteSchedule> GetRouteScheduleDetails(string RouteCode, string DatDay, string DatTime)//exec [LanneDorNet_GetScheduledRouteForRouteCode] 'AHDPNJALI','MON','13:29:08'
        {
            // Day and time are bound as plain text, so their form must match what the procedure
            // compares against.
            string query = "exec [LanneDorNet_GetScheduledRouteForRouteCode] @RouteCode,@DatDay,@DatTime";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@RouteCode", RouteCode), new SqlParameter("@DatDay", DatDay), new SqlParameter("@DatTime", DatTime));
            List<RouteSchedule> lstChallanCharges = DataRowToObject.CreateListFromTable<RouteSchedule>(dt);
            return lstChallanCharges;
        }

        /// <summary>
        /// Returns the whole DataSet, so every result set the procedure produces reaches the
        /// caller. Three middle arguments are fixed empty literals, and the caller supplies eight
        /// values.
        /// </summary>
        public DataSet GetContractDetails(string THCTYPE, string VendorCode, string RouteCode, string RouteMODE, string FTL_Type, string Vehicle, string From_City, string To_City)
        {
            string query = "exec [usp_Get_Vendor_Contract_Charge_Detail] @VendorCode,'','','',@RouteMODE,@RouteCode,@FTL_Type,@Vehicle,@THCTYPE,@From_City,@To_City";
            DataSet ds = GF.GetDataSetFromSP(query, new SqlParameter("@VendorCode", VendorCode), new SqlParameter("@RouteMODE", RouteMODE), new SqlParameter("@RouteCode", RouteCode), new SqlParameter("@FTL_Type", FTL_Type),
                new SqlParameter("@Vehicle", Vehicle), new SqlParameter("@THCTYPE", THCTYPE), new SqlParameter("@From_City", From_City), new SqlParameter("@To_City", To_City));
            return ds;
        }

        /// <summary>
        /// Reads the route's standard contract amount; a NULL column already becomes 0.00 through
        /// ISNULL.
        /// </summary>
        public decimal GetStandardContract(string RouteCode)
        {
            string query = "select top 1 STDAMT=isnull(std_contamt,0.00) from lannedor_rutmas With(NOLOCK) where rutcd= @RouteCode";
            string Amount = GF.executeScalerQuery(query, new SqlParameter("@RouteCode", RouteCode));
            // A null or empty scalar is replaced by "0" so Convert.ToDecimal does not fail; any
            // other non-numeric text still throws FormatException.
            if (Amount == null || Amount == "") Amount = "0";
            return Convert.ToDecimal(Amount);
        }
        #endregion

        public DataTable Get_ODA_Docket_Charges(string Dockno, int Type)
        {
            // Type is an int and is bound as an integer parameter; the result table is returned
            // unchanged.
            string query = " exec USP_Get_DocketNo_ODA_Charges @Dockno,@Type";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Dockno", Dockno), new SqlParameter("@Type", Type));
            return dt;
        }

        #region Docket Entry Data 
        public List<lannedor_location> GetDestinationLocations(string Prefix)
        {
            // Destination lookup by a prefix string; matching is done inside the procedure.
            string query = "exec [USP_Get_GCDestination] @Prefix";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Prefix", Prefix));
            List<lannedor_location> lstDestinationLoc = DataRowToObject.CreateListFromTable<lannedor_location>(dt);
            return lstDestinationLoc;
        }

        public List<lannedor_location> GetDestinationLocations_With_HQTR(string Prefix)
        {
            // Same lookup as GetDestinationLocations through a second procedure; both map onto
            // lannedor_location.
            string query = "exec [USP_Get_GCDestination_With_HQTR] @Prefix";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Prefix", Prefix));
            List<lannedor_location> lstDestinationLoc = DataRowToObject.CreateListFromTable<lannedor_location>(dt);
            return lstDestinationLoc;
        }

        /// <summary>
        /// Returns the first mapped row, or null through FirstOrDefault when the procedure returns
        /// none.
        /// </summary>
        public Step1Model GetStep1Details(string Location)
        {
            string query = "exec [USP_GET_DOCKET_STEP1_DETAILS_MVC] @Location";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Location", Location));
            List<Step1Model> lstStep1Model = DataRowToObject.CreateListFromTable<Step1Model>(dt);
            return lstStep1Model.FirstOrDefault();
        }

        /// <summary>
        /// The whole step-2 input travels as one XML string; the first mapped row is returned, or
        /// null when there are none.
        /// </summary>
        public Step2Model GetStep2Details(string strXML)
        {
            string query = "exec [USP_GET_DOCKET_STEP2_DETAILS_MVC] @strXML";   
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@strXML", strXML));
            List<Step2Model> lstStep2Model = DataRowToObject.CreateListFromTable<Step2Model>(dt);
            return lstStep2Model.FirstOrDefault();
        }

        public string GetServerDate()
        {
            // Date text from the database clock in dd/mm/yyyy form (CONVERT style 103),
            // independent of the web server's clock and culture.
            string query = "SELECT TOP 1 date=CONVERT(VARCHAR,GETDATE(),103)";
            return GF.executeScalerQuery(query);
        }

        public List<QuickDocketBalancecharges> GetDocketChargesDetails(string Dockno)
        {
            // Charges come back one row per charge, which is the shape QuickDocketBalancecharges
            // is mapped from.
            string query = "exec [USP_GetDKT_Charge_Unpivot] @Dockno";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Dockno", Dockno));
            List<QuickDocketBalancecharges> lstStep2Model = DataRowToObject.CreateListFromTable<QuickDocketBalancecharges>(dt);
            return lstStep2Model;
        }

        #region Contract Charges

        public List<lannedor_custcontract_servicecharges> GetContractServiceChargessDetails(string ContractId,string TransType)
        {
            // The leading ISNULL column gives gstpaidby a 'T' default when the stored value is
            // NULL; the * then appends every column of the table, filtered by contract and
            // transport type.
            string query = "SELECT ISNULL(gstpaidby,'T') as gstpaidby,* FROM lannedor_custcontract_servicecharges Where  contractId=@ContractId and  trans_type=@TransType";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@ContractId", ContractId), new SqlParameter("@TransType", TransType));
            List<lannedor_custcontract_servicecharges> lstcontractcharges = DataRowToObject.CreateListFromTable<lannedor_custcontract_servicecharges>(dt);
            return lstcontractcharges;
        }

        /// <summary>
        /// Serialises the whole ContractKeys object to XML, sends it to USP_GET_CONTRACT_FREIGHT,
        /// copies six values from the output XML back onto the same object, then enriches it with
        /// minimum-freight data. The same instance is returned. Problems are reported through
        /// FlagProceed and Description rather than exceptions.
        /// </summary>
        public ContractKeys ExecuteContractLocationFreight(ContractKeys ckeys)
        {
            string strxmlinput = "";
            // XmlSerializer is built from the runtime type of ckeys, so a subclass passed in is
            // serialised with its own members.
            System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(ckeys.GetType());
            MemoryStream xmlStream = new MemoryStream();
            x.Serialize(xmlStream, ckeys);
            // The stream must be rewound after Serialize, otherwise XmlDocument.Load would start
            // reading at the end and find no content.
            xmlStream.Position = 0;
            System.Xml.XmlDocument xdToLoadObject = new System.Xml.XmlDocument();
            xdToLoadObject.Load(xmlStream);
            strxmlinput = xdToLoadObject.InnerXml;

            try
            {
                // The output parameter is seeded with "<root></root>" and typed Xml; the
                // procedure's result comes back in it.
                SqlParameter[] arrPrams = {
                                              ControllersHelper.GetSqlParameter("@strXMLCriteria",strxmlinput,SqlDbType.Xml),
                                              ControllersHelper.GetSqlParameter("@strXMLOutPut","<root></root>",SqlDbType.Xml,ParameterDirection.Output),
                                          };
                // Runs on its own connection from GF.GetConnstr(), outside any caller transaction.
                SqlHelper.ExecuteNonQuery(GF.GetConnstr(), CommandType.StoredProcedure, "USP_GET_CONTRACT_FREIGHT", arrPrams);
                xdToLoadObject = new System.Xml.XmlDocument();
                // arrPrams[1] is the output parameter; its value is loaded into a fresh
                // XmlDocument.
                xdToLoadObject.LoadXml(arrPrams[1].Value.ToString());
                // Each value comes from the first element with that tag anywhere in the output. A
                // missing tag makes Item(0) null, the InnerText access throws, and the catch below
                // turns that into the EXC_CNT_LOC_FRT result.
                ckeys.FreightCharge = SYSConvert.ToDouble(xdToLoadObject.GetElementsByTagName("FreightCharge").Item(0).InnerText);
                ckeys.FreightRate = SYSConvert.ToDouble(xdToLoadObject.GetElementsByTagName("FreightRate").Item(0).InnerText);
                ckeys.RateType = xdToLoadObject.GetElementsByTagName("RateType").Item(0).InnerText.ToString();
                ckeys.TRDays = SYSConvert.ToInt32(xdToLoadObject.GetElementsByTagName("TRDays").Item(0).InnerText);
                ckeys.InvoiceRateApplay = xdToLoadObject.GetElementsByTagName("InvoiceRateApplay").Item(0).InnerText;
                ckeys.InvoiceRate = SYSConvert.ToDouble(xdToLoadObject.GetElementsByTagName("InvoiceRate").Item(0).InnerText);
                // A RateType of exactly "F" sets FlagProrata to "Y"; any other rate type gives
                // "N".
                if (Convert.ToString(ckeys.RateType).CompareTo("F") == 0)
                    ckeys.FlagProrata = "Y";
                else
                    ckeys.FlagProrata = "N";
            }
            catch (Exception ex)
            {
                // Returning here skips the minimum-freight step and the zero-freight check.
                ckeys.FlagProceed = "EXC_CNT_LOC_FRT";
                // Newlines in the exception text become '_', so Description stays on one line
                // after the fixed prefix and '&'.
                ckeys.Description = "Execption in ExecuteContractLocationFreight&" + ex.Message.Replace('\n', '_');
                return ckeys;
            }


            // Reached only when the freight call succeeded. Minimum-freight values are added to
            // the same object.
            ckeys = ExecuteContractMinimumFreight(ckeys);
            // The zero-freight check applies only when FlagProceed is still "NT" after the
            // minimum-freight call, so an EXC_MIN_FRT result skips it. FlagProceed must be
            // non-null here, because CompareTo is called on it.
            if (ckeys.FlagProceed.CompareTo("NT") == 0)
            {
                // Either value being zero is enough. For example, FreightCharge 500 with
                // FreightRate 0 still yields NIL_CNT_LOC_FRT.
                if (ckeys.FreightCharge == 0 || ckeys.FreightRate == 0)
                {
                    ckeys.FlagProceed = "NIL_CNT_LOC_FRT";
                    ckeys.Description = "Contract Freight Charge Location-Location is not Found. Can't Enter ";
                    return ckeys;
                }
            }
            return ckeys;
        }

        /// <summary>
        /// Reads minimum-freight settings for the contract and transport mode into ckeys. Errors
        /// outside the per-column reads are reported through FlagProceed "EXC_MIN_FRT" and
        /// Description instead of being thrown.
        /// </summary>
        public ContractKeys ExecuteContractMinimumFreight(ContractKeys ckeys)
        {
            try
            {
                // VarChar sizes 30 and 10 cap what ADO.NET sends, so a longer ContractID or
                // TransMode is truncated to that many characters.
                SqlParameter[] arrPrams = new SqlParameter[2];
                arrPrams[0] = new SqlParameter("@contractid", SqlDbType.VarChar);
                arrPrams[0].Value = ckeys.ContractID;
                arrPrams[0].Size = 30;
                arrPrams[1] = new SqlParameter("@transmode", SqlDbType.VarChar);
                arrPrams[1].Value = ckeys.TransMode;
                arrPrams[1].Size = 10;
                // SqlHelper.ExecuteReader opens its own connection from the string, and that
                // connection is released when dr.Close() runs.
                SqlDataReader dr = SqlHelper.ExecuteReader(GF.GetConnstr(), CommandType.StoredProcedure, "USP_GET_MINIMUM_FREIGHT", arrPrams);
                // Every row overwrites the same fields, so with several rows the last one wins;
                // with no rows, ckeys comes back unchanged.
                while (dr.Read())
                {
                    try
                    {
                        ckeys.MinFreightType = Convert.ToString(dr["minfreighttype"]);
                    }
                    catch (Exception)
                    {
                        // Reached only when the minfreighttype column is absent from the reader;
                        // the type then falls back to "B".
                        ckeys.MinFreightType = "B";
                    }
                    // Not guarded by its own try, so a missing minfreightbas column leaves the
                    // loop and lands in the outer catch as EXC_MIN_FRT.
                    ckeys.MinFreightBase = Convert.ToString(dr["minfreightbas"]);
                    try
                    {
                        ckeys.MinFreightBaseRate = Convert.ToDouble(dr["minfreightbasrate"]);
                    }
                    catch (Exception)
                    {
                        // A NULL base rate becomes 0 here.
                        ckeys.MinFreightBaseRate = 0;
                    }

                    try
                    {
                        // When this and the four limit reads below fail, the fields keep whatever
                        // value ckeys already carried.
                        ckeys.MinFreightRate = Convert.ToDouble(dr["minfreightrate"]);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        ckeys.FreightRateLowerLimit = Convert.ToDouble(dr["freightratelowerlimit"]);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        ckeys.FreightRateUpperLimit = Convert.ToDouble(dr["freightrateupperlimit"]);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        ckeys.MinSubTotal = Convert.ToDouble(dr["minsubtotal"]);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        ckeys.SubTotalLowerLimit = Convert.ToDouble(dr["subtotallowerlimit"]);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        ckeys.SubTotalUpperLimit = Convert.ToDouble(dr["subtotalupperlimit"]);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // A NULL flag_freight becomes "" through Convert.ToString; "N" is used
                        // only when the column is missing.
                        ckeys.FlagFreight = Convert.ToString(dr["flag_freight"]);
                    }
                    catch (Exception)
                    {
                        ckeys.FlagFreight = "N";
                    }
                    try
                    {
                        // Same rule as flag_freight: "" for NULL, "N" for a missing column.
                        ckeys.FlagSutotal = Convert.ToString(dr["flag_subtotal"]);
                    }
                    catch (Exception)
                    {
                        ckeys.FlagSutotal = "N";
                    }

                }
                dr.Close();
            }
            catch (Exception ex)
            {
                // The message's newlines become '_' as in ExecuteContractLocationFreight, but no
                // '&' separator follows the prefix here.
                ckeys.FlagProceed = "EXC_MIN_FRT";
                ckeys.Description = "Exeption in ExecuteContractMinimumFreight" + ex.Message.Replace('\n', '_');
            }
            return ckeys;
        }
        #endregion

        /// <summary>
        /// Fills the FOV fields of the same object in two steps: an activeness flag for the charge
        /// definition, then rate, type and amount from the contract's slab matrix for the declared
        /// value.
        /// </summary>
        public FOVCharge GetFOVCharge(FOVCharge fov)
        {
            // ChargeRule and BaseCode are bound as parameters; the charge code, active flag and
            // charge type are fixed in the text.
            string query = "SELECT activeflag FROM lannedor_master_charge WHERE chargecode='SCHG11'";
            query += " AND basedon=@ChargeRule";
            query += " AND basecode=@BaseCode";
            query += " AND activeflag='Y' AND chargetype='DKT'";
            // The query itself requires activeflag='Y', so a match returns "Y"; with no match,
            // FlagFOV gets whatever executeScalerQuery returns for an empty result.
            fov.FlagFOV = GF.executeScalerQuery(query, new SqlParameter("@ChargeRule", fov.ChargeRule), new SqlParameter("@BaseCode", fov.BaseCode));

            // The CASE computes the charge in SQL. Ratetype '%' gives fovrate × DeclareValue /
            // 100, 'F' gives fovrate itself, and anything else gives 0. For example, fovrate 0.5
            // on DeclareValue 20000 gives 100 under '%' and 0.5 under 'F'.
            query = "SELECT fovrate,ratetype,fovcharge=(CASE  ratetype WHEN '%' THEN fovrate*@DeclareValue/100 ";
            query += " WHEN 'F' THEN fovrate ELSE 0 END) FROM lannedor_custcontract_fovmatrix";
            query += " WHERE contractid=@ContractID AND risktype=@RiskType";
            // BETWEEN is inclusive at both ends, so a value on a shared slab boundary matches two
            // slabs, and only Rows[0] is used below.
            query += " AND @DeclareValue BETWEEN slabfrom AND slabto";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@DeclareValue", fov.DeclareValue), new SqlParameter("@ContractID", fov.ContractID), new SqlParameter("@RiskType", fov.RiskType));
            if (dt.Rows.Count > 0)
            {
                fov.FOVRate = SYSConvert.ToDouble(Convert.ToString(dt.Rows[0]["fovrate"]));
                fov.FOVCharged = SYSConvert.ToDouble(Convert.ToString(dt.Rows[0]["fovcharge"]));
                fov.FOVRateType = Convert.ToString(dt.Rows[0]["ratetype"]);
            }
            else
            {
                // With no matching slab, all three outputs are reset: rate 0, charge 0, and flat
                // type "F".
                fov.FOVRate = 0;
                fov.FOVCharged = 0;
                fov.FOVRateType = "F";
            }

            return fov;
        }

        /// <summary>
        /// Reads the five tax rates in force on trate.Date from the first matching rate row and
        /// writes them onto the same object. Any failure reaches the caller, because each catch
        /// rethrows.
        /// </summary>
        public TaxRate GetTaxObject(TaxRate trate)
        {
            string query = "SELECT TOP 1 ISNULL(svctax_rate,0) AS servicetaxrate,";
            query += " ISNULL(edu_cess_rate,0) AS educessrate,";
            query += " ISNULL(hedu_cess_rate,0) AS heducessrate,SbcRate,KKCRate=KKCessRate FROM lannedor_chargemst ";
            // The date goes over as "dd MMM yyyy" text; the month abbreviation follows the current
            // culture.
            query += " WHERE @Date BETWEEN startdate AND enddate";
            DataTable dt;
            try
            {
                dt = GF.GetDataTableFromSP(query, new SqlParameter("@Date", trate.Date.ToString("dd MMM yyyy")));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            try
            {
                // Only the first row is read. An empty result makes Rows[0] throw, so callers must
                // expect an exception when no rate row covers the date.
                trate.ServiceTaxRate = Convert.ToDouble(dt.Rows[0]["servicetaxrate"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            try
            {
                trate.EduCessRate = Convert.ToDouble(dt.Rows[0]["educessrate"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            try
            {
                trate.HEduCessRate = Convert.ToDouble(dt.Rows[0]["heducessrate"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            try
            {
                trate.SbcRate = Convert.ToDouble(dt.Rows[0]["SbcRate"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            try
            {
                trate.KKCRate = Convert.ToDouble(dt.Rows[0]["KKCRate"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return trate;
        }

        /// <summary>
        /// Computes service tax and cesses for a docket. Base rates come from GetTaxObject, a
        /// rebate percentage from lannedor_taxrebate reduces three of them, and the amounts apply
        /// only above an exemption threshold and for payer "T". Any exception from GetTaxObject
        /// propagates unchanged.
        /// </summary>
        public DocketServiceTax GetServiceTax(DocketServiceTax dst)
        {
            TaxRate trate = new TaxRate();

            trate.Date = dst.Date;
            trate = GetTaxObject(trate);

            // The Std fields keep the rates before any rebate. STaxRate, SbcRate and KKCRate are
            // reduced below, while EduCessRate and HEduCessRate are copied here and never reduced.
            dst.StdSTaxRate = trate.ServiceTaxRate;
            dst.StdEduCessRate = trate.EduCessRate;
            dst.StdHEduCessRate = trate.HEduCessRate;

            dst.STaxRate = trate.ServiceTaxRate;
            dst.EduCessRate = trate.EduCessRate;
            dst.HEduCessRate = trate.HEduCessRate;
            dst.SbcRate = trate.SbcRate;
            dst.KKCRate = trate.KKCRate;

            // Starts at 0, so with no rebate row the reductions leave the rates unchanged, and
            // ExceedAmount keeps whatever the caller set.
            double stax_rebate_per = 0;
            string query = "SELECT stax_rebate_per,exceed_amt FROM lannedor_taxrebate ";
            query += " WHERE service_class=@ServiceType";
            query += " AND trans_type=@TransMode";
            query += " AND (@Date BETWEEN startdate AND enddate)";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@ServiceType", dst.ServiceType), new SqlParameter("@TransMode", dst.TransMode),
                new SqlParameter("@Date", dst.Date.ToString("dd MMM yyyy")));
            if (dt.Rows.Count > 0)
            {
                dst.ExceedAmount = SYSConvert.ToDouble(dt.Rows[0]["exceed_amt"].ToString());
                stax_rebate_per = SYSConvert.ToDouble(dt.Rows[0]["stax_rebate_per"].ToString());
            }

            // The rebate is a percentage of each rate: STaxRate 14 with stax_rebate_per 70 becomes
            // 14 − 14×70/100 = 4.2, and SbcRate and KKCRate are cut the same way.
            dst.STaxRate = dst.STaxRate - (dst.STaxRate * stax_rebate_per / 100);
            dst.SbcRate = dst.SbcRate - (dst.SbcRate * stax_rebate_per / 100);
            dst.KKCRate = dst.KKCRate - (dst.KKCRate * stax_rebate_per / 100);

            // Tax applies only when SubTotal is strictly above ExceedAmount and StaxPayer is
            // exactly "T". Because && short-circuits, StaxPayer is dereferenced only after the
            // amount test passes. Continuing the example, SubTotal 1000 gives ServiceTax
            // 1000×4.2/100 = 42.
            if (dst.SubTotal > dst.ExceedAmount && dst.StaxPayer.CompareTo("T") == 0)
            {
                dst.ServiceTax = dst.SubTotal * dst.STaxRate / 100;
                dst.SBCess = dst.SubTotal * dst.SbcRate / 100;
                dst.KKCAmount = dst.SubTotal * dst.KKCRate / 100;
                // The two education cesses are taken on the service tax amount, not on SubTotal:
                // EduCessRate 2 on ServiceTax 42 gives 0.84.
                dst.EduCess = dst.ServiceTax * dst.EduCessRate / 100;
                dst.HEduCess = dst.ServiceTax * dst.HEduCessRate / 100;
            }
            else
            {
                // Below the threshold, or when another party pays, all five amounts are zeroed,
                // while the rates stay filled for display.
                dst.ServiceTax = 0;
                dst.SBCess = 0;
                dst.KKCAmount = 0;
                dst.EduCess = 0;
                dst.HEduCess = 0;
            }
            return dst;
        }

        /// <summary>
        /// Posts a docket from five XML fragments and a four-digit financial year inside the
        /// caller's transaction, and returns the procedure's output XML as a loaded XmlDocument.
        /// Exceptions are rethrown to the caller, which owns commit and rollback.
        /// </summary>
        public XmlDocument MasterDocketEntry(string strXMLMasterEntry,
          string strXMLChargesEntry, string strXMLDocumentEntry,
          string strXMLInvoiceEntry, string strXMLBCSerialEntry, string FinYear4d,
          SqlTransaction trn)
        {
            XmlDocument xdDocketNo = new XmlDocument();
            // This concatenated text is used only as the argument to GF.SaveRequestServices; the
            // procedure below runs with the typed XML parameters, not with this string.
            string querymasterdocentry = "exec USP_DOCKET_ENTRY_NewPortal '" + strXMLMasterEntry + "','" + strXMLChargesEntry + "','" + strXMLDocumentEntry + "','" + strXMLInvoiceEntry + "','" + strXMLBCSerialEntry + "','" + FinYear4d + "','<root></root>'";
            int id = GF.SaveRequestServices(querymasterdocentry.Replace("'", "''"), "MasterDocketEntry", "", "");
            try
            {
                // Order matters: the output is read back from index 6, so adding or moving a
                // parameter ahead of @strXMLOutPut means changing that index.
                SqlParameter[] arrPrams = {
                                              ControllersHelper.GetSqlParameter("@strXMLdocketMasterEntry",strXMLMasterEntry,SqlDbType.Xml),
                                              ControllersHelper.GetSqlParameter("@strXMLdocketChargesEntry",strXMLChargesEntry,SqlDbType.Xml),
                                              ControllersHelper.GetSqlParameter("@strXMLdocketDocumentEntry",strXMLDocumentEntry,SqlDbType.Xml),
                                              ControllersHelper.GetSqlParameter("@strXMLdocketInvoiceEntry",strXMLInvoiceEntry,SqlDbType.Xml),
                                              ControllersHelper.GetSqlParameter("@strXMLBCSerialEntry",strXMLBCSerialEntry,SqlDbType.Xml),
                                              ControllersHelper.GetSqlParameter("@finyear4d",FinYear4d,SqlDbType.NVarChar),
                                              ControllersHelper.GetSqlParameter("@strXMLOutPut","<root></root>",SqlDbType.Xml,ParameterDirection.Output) };
                try
                {
                    // Executes on the caller's SqlTransaction; the result comes from the output
                    // parameter rather than from any returned table.
                    SqlHelper.ExecuteDataset(trn, CommandType.StoredProcedure, "USP_DOCKET_ENTRY_NewPortal", arrPrams);
                    // LoadXml throws if the procedure leaves the output empty or malformed, and
                    // that exception reaches the caller through the rethrows.
                    xdDocketNo.LoadXml(arrPrams[6].Value.ToString());
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (Exception arrpramsexp)
            {
                throw arrpramsexp;
            }

            return xdDocketNo;
        }

        /// <summary>
        /// Finds who a docket number's series was allotted to; returns "" when no series covers it.
        /// </summary>
        public string GetBACode(string dockno)
        {
            string query = "SELECT TOP 1 assignto=Alloted_To FROM dbo.vw_DCR_Register";
            query += " WHERE @dockno BETWEEN DOC_SR_FROM AND DOC_SR_TO";
            // BETWEEN compares strings, so without the length check "12" would fall inside a "100"
            // to "199" range ("12" sorts after "100" and before "199"). Requiring equal length
            // keeps such matches out.
            query += " AND LEN(RTRIM(LTRIM(@dockno))) = LEN(DOC_SR_FROM)";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@dockno", dockno));
            return dt.Rows.Count > 0 ? dt.Rows[0]["assignto"].ToString() : "";
        }

        public double GetFTLMaxCapacity(string ftltype)
        {
            double maxcap = 0;
            string query = "SELECT ISNULL(maxcapacity,0) AS maxcapacity FROM lannedor_master_ftlcapacity WHERE ftltype=@ftltype";
            maxcap = Convert.ToDouble(GF.executeScalerQuery(query, new SqlParameter("@ftltype", ftltype)));
            return maxcap;
        }

        /// <summary>
        /// Extra freight for weight above capacity, charged at the same rate per unit as the base
        /// freight. With freight 1000, charged weight 12000 and capacity 10000, the excess of 2000
        /// gives 2000×1000/10000 = 200. No excess, or a capacity of zero or less, gives 0.
        /// </summary>
        public double GetProRataCharge(double freightcharge, double chargedweight, double maxcapacity)
        {
            double exceedweight = 0;
            double prorata = 0;
            exceedweight = chargedweight - maxcapacity;
            if (exceedweight > 0)
            {
                try
                {
                    // The maxcapacity > 0 guard is what prevents a division by zero; double
                    // division does not throw in C#, so the catch is not what stops it.
                    if (maxcapacity > 0) prorata = exceedweight * freightcharge / maxcapacity;
                }
                catch (Exception)
                {
                }
            }
            return prorata;
        }

        /// <summary>
        /// Returns the contract's transit-day adjustment when the booking time is at or past the
        /// contract cut-off, otherwise 0. loccode is accepted but the query uses only contract,
        /// mode, hours and minutes.
        /// </summary>
        public int GetContractCutoffDays(string contractid, string loccode, int hours, int minutes, string transmode)
        {
            string query = "SELECT cutoff_trdays FROM lannedor_custcontract_servicecharges ";
            query += " WHERE contractid=@contractid AND trans_type=@transmode";
            // Hours decide first, and minutes decide only when the hours are equal. Against a
            // 14:30 cut-off, 15:00 and 14:45 give 'Y' and 14:15 gives 'N'.
            query += " AND (CASE WHEN @hours > cutoff_hrs THEN 'Y' ";
            query += " WHEN @hours < cutoff_hrs THEN 'N'  ";
            query += " ELSE (CASE WHEN @minutes";
            query += " >= cutoff_min THEN 'Y' ELSE 'N' END) END) ='Y'";
            int noofdays = 0;
            try
            {
                // Any failure, including an unconvertible scalar, is swallowed and 0 days is
                // returned.
                noofdays = SYSConvert.ToInt16(GF.executeScalerQuery(query, new SqlParameter("@contractid", contractid), new SqlParameter("@transmode", transmode),
                    new SqlParameter("@hours", hours), new SqlParameter("@minutes", minutes)));
            }
            catch (Exception)
            {
            }
            return noofdays;
        }

        /// <summary>
        /// Same cut-off rule as GetContractCutoffDays, but read from the location's cut-off table,
        /// and only for locations that have cut-off enabled.
        /// </summary>
        public int GetLocationCutoffDays(string loccode, int hours, int minutes, string transmode)
        {
            string query = "";
            query = "SELECT cutoff_yn FROM lannedor_location WHERE loccode=@loccode";
            int noofdays = 0;
            // The cut-off table is consulted only when the location's cutoff_yn converts to true;
            // otherwise the result is 0 without a second query.
            if (SYSConvert.ToBoolean(GF.executeScalerQuery(query, new SqlParameter("@loccode", loccode))))
            {
                query = "SELECT trdays FROM lannedor_master_cutofftime ";
                query += " WHERE loccode=@loccode AND trans_type=@transmode";
                query += " AND (CASE WHEN @hours > hours THEN 'Y' ";
                query += " WHEN @hours < hours THEN 'N'  ";
                query += " ELSE (CASE WHEN @minutes";
                query += " >= minutes THEN 'Y' ELSE 'N' END) END) ='Y'";
                try
                {
                    noofdays = SYSConvert.ToInt16(GF.executeScalerQuery(query, new SqlParameter("@loccode", loccode), new SqlParameter("@transmode", transmode),
                        new SqlParameter("@hours", hours), new SqlParameter("@minutes", minutes)));
                }
                catch (Exception)
                {
                }
            }
            return noofdays;
        }

        /// <summary>
        /// Calls USP_GET_ODA_CHARGE on its own connection and returns the transit days it reports
        /// through an output parameter.
        /// </summary>
        public int GetODADays(string contractid, string cityname, double chargedweight, long pkgsno)
        {
            SqlParameter[] arrParms = new SqlParameter[6];
            arrParms[0] = ControllersHelper.GetSqlParameter("@contractid", contractid, SqlDbType.VarChar);
            arrParms[1] = ControllersHelper.GetSqlParameter("@cityname", cityname, SqlDbType.VarChar);
            // The weight and package count are sent typed as VarChar, so they reach the procedure
            // as text.
            arrParms[2] = ControllersHelper.GetSqlParameter("@chargedweight", chargedweight, SqlDbType.VarChar);
            arrParms[3] = ControllersHelper.GetSqlParameter("@noofpkgs", pkgsno, SqlDbType.VarChar);
            // Both outputs are declared Int and seeded with 0.
            arrParms[4] = ControllersHelper.GetSqlParameter("@odacharge", 0, SqlDbType.Int, ParameterDirection.Output);
            arrParms[5] = ControllersHelper.GetSqlParameter("@trdays", 0, SqlDbType.Int, ParameterDirection.Output);
            SqlHelper.ExecuteNonQuery(GF.GetConnstr(), CommandType.StoredProcedure, "USP_GET_ODA_CHARGE", arrParms);
            // Reads index 5, @trdays; the index must follow any change to the array's order.
            int noofdays = SYSConvert.ToInt32(arrParms[5].Value);
            return noofdays;
        }

        /// <summary>
        /// True when the date is a holiday at the location, either as a specific calendar date or
        /// as a weekly day name. The day-name table is queried only when the date-wise check finds
        /// nothing.
        /// </summary>
        public bool IsDateHoliday(DateTime dt, string loccode)
        {
            string query = "SELECT COUNT(*) FROM dbo.lannedor_master_holiday_datewise ";
            query += " WHERE MONTH(hday_date)=@Month AND DAY(hday_date)=@Day AND YEAR(hday_date)=@Year";
            // hday_loc matches when it is 'ALL' or contains loccode anywhere as a substring, since
            // PATINDEX wraps it in '%' wildcards.
            query += " AND (hday_loc='ALL' OR PATINDEX('%' + @loccode + '%',hday_loc)>0)";
            int flag = SYSConvert.ToInt16(GF.executeScalerQuery(query, new SqlParameter("@Month", dt.Month), new SqlParameter("@Day", dt.Day), new SqlParameter("@Year", dt.Year),
                new SqlParameter("@loccode", loccode)));
            if (flag > 0)
                return true;
            else
            {
                query = "SELECT COUNT(*) FROM dbo.lannedor_master_holiday_daywise ";
                query += " WHERE day_name=@DayOfWeek";
                query += " AND (hday_loc='ALL' OR PATINDEX('%' + @loccode + '%',hday_loc)>0)";
                // DayOfWeek.ToString() gives the English enum name, upper-cased here: Saturday
                // becomes "SATURDAY", so day_name must be stored in that form.
                flag = SYSConvert.ToInt16(GF.executeScalerQuery(query, new SqlParameter("@DayOfWeek", dt.DayOfWeek.ToString().ToUpper()), new SqlParameter("@loccode", loccode)));
                if (flag > 0)
                    return true;
                else
                {
                    return false;
                }
            }

        }

        /// <summary>
        /// Moves the date forward one day at a time while it is a holiday, and returns the first
        /// non-holiday on or after dt. If Saturday and Sunday are both weekly holidays, a Saturday
        /// input returns the following Monday. The incoming flag_rec is overwritten before it is
        /// read, so its value does not matter to callers.
        /// </summary>
        public DateTime AddHolidaysToEDD(DateTime dt, string loccode, bool flag_rec)
        {
            if (IsDateHoliday(dt, loccode))
            {
                dt = dt.AddDays(1);
                flag_rec = true;
            }
            else
                flag_rec = false;
            // Recursion depth equals the run of consecutive holidays; each step runs one or two
            // holiday queries.
            if (flag_rec) dt = AddHolidaysToEDD(dt, loccode, true);
            return dt;
        }

        public DataTable GetStandardCharges(string strXMLCharges)
        {
            SqlParameter[] arrParms = new SqlParameter[1];
            arrParms[0] = ControllersHelper.GetSqlParameter("@strXMLCharges", strXMLCharges);
            // Runs on a fresh connection from GF.GetConnstr(), and only the first result table is
            // returned.
            DataSet ds = SqlHelper.ExecuteDataset(GF.GetConnstr(), CommandType.StoredProcedure, "USP_GET_STD_CHARGES", arrParms);
            DataTable dt = ds.Tables[0];
            return dt;
        }
        public Lannedor_Master_General CheckDocketNo(string dockno, string loccode, string Username, string type)
        {
            // Returns the first mapped row, or null when the procedure returns no rows.
            string s = "exec USP_CheckDocketNo_NewPortal @dockno,@loccode,@Username,@type";
            DataTable dt = GF.GetDataTableFromSP(s, new SqlParameter("@dockno", dockno), new SqlParameter("@loccode", loccode), new SqlParameter("@Username", Username), new SqlParameter("@type", type));
            List<Lannedor_Master_General> lstStep1Model = DataRowToObject.CreateListFromTable<Lannedor_Master_General>(dt);
            return lstStep1Model.FirstOrDefault();
        }

        /// <summary>
        /// True when USP_VALIDATE_DOCKET_ENTRY returns any nonzero count for the docket at the
        /// location, not only 1.
        /// </summary>
        public bool IsAvailableDocket(string dockno, string loccode)
        {
            int cnt = 0;
            try
            {
                SqlParameter[] arrParms = new SqlParameter[2];
                arrParms[0] = ControllersHelper.GetSqlParameter("@DocketNo", dockno, SqlDbType.VarChar);
                arrParms[1] = ControllersHelper.GetSqlParameter("@LocCode", loccode, SqlDbType.VarChar);
                cnt = SYSConvert.ToInt16(SqlHelper.ExecuteScalar(GF.GetConnstr(), CommandType.StoredProcedure, "USP_VALIDATE_DOCKET_ENTRY", arrParms));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            if (cnt == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Converts the procedure's scalar, taken as a string, to bool with SYSConvert.ToBoolean;
        /// exceptions are rethrown.
        /// </summary>
        public bool IsSerialDocket(string dockno)
        {
            bool flag = false;
            try
            {
                SqlParameter[] arrParms = new SqlParameter[1];
                arrParms[0] = ControllersHelper.GetSqlParameter("@dockno", dockno, SqlDbType.VarChar);
                flag = SYSConvert.ToBoolean(Convert.ToString(SqlHelper.ExecuteScalar(GF.GetConnstr(), CommandType.StoredProcedure, "SP_FORCED_SERIAL", arrParms)));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return flag;
        }

        /// <summary>
        /// True when an active void record exists for the document number and type.
        /// </summary>
        public bool IsVoidDocument(string dockno, string doctype)
        {
            int cnt = 0;
            try
            {
                string query = "SELECT COUNT(docno) FROM lannedor_document_void WHERE doc_type=@doctype ";
                query += "AND docno=@dockno AND activeflag='Y'";
                // A null argument is replaced by "" so each parameter always carries a value.
                cnt = SYSConvert.ToInt16(Convert.ToString(SqlHelper.ExecuteScalar(GF.GetConnstr(), CommandType.Text, query,
                    new SqlParameter("@doctype", (object)doctype ?? ""), new SqlParameter("@dockno", (object)dockno ?? ""))));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            if (cnt == 0) return false;
            else return true;
        }
        #endregion

        #region ODA Charges PICKUP

        public DataTable Get_Pincode_Matrix_CHarges(string PinCode)
        {
            // Pincode lookup through a procedure; the result table is returned unchanged.
            string query = "exec USP_Pincode_Checked_ODA @PinCode";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@PinCode", PinCode));
            return dt;
        }


        public DataTable Get_Pincode_Matrix_Rate(decimal KM_From_Location, decimal CHRGWT)
        {
            // Distance and charged weight are bound as decimals.
            string query = "exec Usp_GetODAMatrixCharge @KM_From_Location,@CHRGWT";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@KM_From_Location", KM_From_Location), new SqlParameter("@CHRGWT", CHRGWT));
            return dt;
        }

        #endregion

        #region  House Keeping - THC Departure
        /// <summary>
        /// Six filters for THCs awaiting departure, all bound as strings.
        /// </summary>
        public DataTable ListOFTHCDepartures(string BaseLocationCode, string THCNo, string MFNo, string DockNo, string FromDate, string ToDate)
        {
            string query = "exec usp_THC_For_Departure @BaseLocationCode,@THCNo,@MFNo" +
                ",@DockNo,@FromDate,@ToDate";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@BaseLocationCode", BaseLocationCode), new SqlParameter("@THCNo", THCNo), new SqlParameter("@MFNo", MFNo),
                new SqlParameter("@DockNo", DockNo), new SqlParameter("@FromDate", FromDate), new SqlParameter("@ToDate", ToDate));
            return dt;
        }
        /// <summary>
        /// Summary for one THC at the given base location.
        /// </summary>
        public DataTable Get_THC_For_Departure_Summary(string THCNO, string baseloction)
        {
            string query = "exec usp_THC_For_Departure_Summary @THCNO,@baseloction";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@THCNO", THCNO), new SqlParameter("@baseloction", baseloction));
            return dt;

        }
        /// <summary>
        /// MF rows linked to one outgoing THC.
        /// </summary>
        public DataTable Get_MF_For_OutgoingTHC(string THCNO)
        {
            string query = "exec usp_MF_For_OutgoingTHC_NewPortal  @THCNO ";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@THCNO", THCNO));
            return dt;
        }
        /// <summary>
        /// Records a departure with its date, time, seal and remarks, plus the linked MF details as
        /// XML. The save-then-execute order matches the other write methods.
        /// </summary>
        public DataTable Usp_do_THC_Departure(string thcno, DateTime deptdt, string depttm, string sealno, string outremark,
                                    string empcd, string brcd, string xmlTC)
        {
            string query = "EXEC [usp_do_THC_Departure_NewPortal] @thcno,@deptdt,@depttm,@sealno,@outremark,@empcd"
                + ",@brcd,@xmlTC";

            SqlParameter[] parameters = { new SqlParameter("@thcno", thcno), new SqlParameter("@deptdt", deptdt), new SqlParameter("@depttm", depttm), new SqlParameter("@sealno", sealno),
                new SqlParameter("@outremark", outremark), new SqlParameter("@empcd", empcd), new SqlParameter("@brcd", brcd), new SqlParameter("@xmlTC", xmlTC) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "THC_Departure", "", "", parameters);
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;


        }


        #endregion

        #region CNOTE UPDATE IN HK
        public DataTable get_ListOFSingleCNoteUpdat(string DOCKNO)
        {

            // Returns only dockets whose DRS update is done (DRSUpdated='Y'). The LEFT JOIN keeps
            // rows whose reason code has no DLYPRC description, leaving CodeDesc null.
            string query = "SELECT WTDS.DOCKNO,WTDS.DRS,WTDS.Delivered,WTDS.DRSUP_DT,WTDS.Op_Status ,WTDS.DELYPERSON,WTDS.CODCollected,WTDS.DELYREASON,WmG.CodeDesc,WPT.PKGSNO,WMU.mobileno from LANNEDOR_MASTER_DOCKET WMD "+
                            "INNER JOIN  LANNEDOR_TRANS_DOCKET_STATUS WTDS  ON WMD.DOCKNO=WTDS.DOCKNO " +
                            "INNER JOIN lannedor_PDCTRN WPT ON WTDS.DRS=WPT.PDCNO AND WTDS.DOCKNO=WPT.DOCKNO " +
                            "INNER JOIN  LanneDor_Master_Users WMU ON WMU.userid=WMD.Entryby " +
                            "LEFT OUTER JOIN Lannedor_Master_General WMG On WMG.CodeId=WTDS.DELYREASON AND WMG.CodeType='DLYPRC' " +
                            "where WTDS.DRSUpdated='Y'  and  WTDS.DOCKNO=@DOCKNO";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@DOCKNO", DOCKNO));
            return dt;

        }

        public DataTable get_ListOFCNoteUpdat(string DOCKNO, string baselocation)
        {

            // Lists dockets that are on a DRS but are neither delivered nor DRS-updated, with NULL
            // flags counted as 'N'. The location check uses Delivery_Control_Loc when
            // isDelCntrlLoc is 'Y' and Curr_loc otherwise.
            string query = "SELECT A.DOCKNO,S.DOCKSF," +
           "convert(varchar,DOCKDT,106) AS DOCKDT,DRS, " +
           "convert(varchar,DRS_DT,106) AS DRS_DT " +
           "FROM LANNEDOR_MASTER_DOCKET A WITH(NOLOCK) " +
           "INNER JOIN LANNEDOR_TRANS_DOCKET_STATUS S WITH(NOLOCK) ON A.DOCKNO=S.DOCKNO AND DRS IS NOT NULL " +
           "AND ISNULL(DELIVERED,'N')='N' " +
           "AND ISNULL(DRSUpdated,'N')='N' " +
           "AND A.dockno IN ('" + DOCKNO + "') and  (case when isnull(isDelCntrlLoc,'N')='N' then Curr_loc else Delivery_Control_Loc end)=@baselocation  and isnull(DRSupdated,'N')='N' ";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@baselocation", baselocation));
            return dt;
        }

        public List<vw_dockets_for_drs_updation_New> GetUpdateSingleDRSList(string DOCKNO, string DRSCode)
        {
          
            // TOP 1 picks one row for the docket and DRS; the LEFT JOIN adds the destination's
            // Delivery_Control_Loc, or NULL when the destination is not a known location.
            string query = "SELECT TOP 1 l.[Delivery_Control_Loc],* FROM vw_dockets_for_drs_updation_New vw LEFT OUTER JOIN lannedor_Location l ON vw.[destcd] = l.[Loccode] WHERE dockno= @DOCKNO and dlypdcno=@DRSCode";

            DataTable dtvw_dockets_for_drs_updation_New = GF.GetDataTableFromSP(query, new SqlParameter("@DOCKNO", DOCKNO), new SqlParameter("@DRSCode", DRSCode));
            List<vw_dockets_for_drs_updation_New> lstvw_DRS_Summary = DataRowToObject.CreateListFromTable<vw_dockets_for_drs_updation_New>(dtvw_dockets_for_drs_updation_New);
            return lstvw_DRS_Summary;
        }

        public List<vw_Master_General> GetSingleDRSResion()
        {

            // Takes no arguments and maps reasons onto the GallaVex vw_Master_General type.
            string query = "exec usp_DeliveryReasons";

            DataTable dtvw_DeliveryReasons = GF.GetDataTableFromSP(query);
            List<vw_Master_General> lstcyg_DeliveryReasons = DataRowToObject.CreateListFromTable<GallaVex.Models.vw_Master_General>(dtvw_DeliveryReasons);
            return lstcyg_DeliveryReasons;
        }

        public List<vw_Master_General> GetDeliveryControlLoc()
        {

            // Active locations whose Delivery_Control_Loc is an empty string or 'AMD'. UNION
            // removes duplicates, and a NULL Delivery_Control_Loc matches neither branch.
            string query = "SELECT Loccode FROM [lannedor_location] WHERE ActiveFlag='Y' AND [Delivery_Control_Loc]='' " +
                "UNION SELECT Loccode FROM [lannedor_location] WHERE ActiveFlag='Y' AND [Delivery_Control_Loc]='AMD'";

            DataTable dtDeliveryControlLoc = GF.GetDataTableFromSP(query);
            List<vw_Master_General> lstDeliveryControlLoc = DataRowToObject.CreateListFromTable<GallaVex.Models.vw_Master_General>(dtDeliveryControlLoc);
            return lstDeliveryControlLoc;
        }
        public string GetDKTStatusForSingleCNotUpdate(string dockno)
        {
            string query = "exec USP_CheckDocketForSingleCNoteUpdateDRS @dockno";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@dockno", dockno));
            // Returns the first cell of the first row; an empty result throws.
            return dt.Rows[0][0].ToString();
        }

        #endregion

        #region Generation of PO/Work Order/Purchase Invoice

        /// <summary>
        /// Generates a PO from a header XML and a detail XML; the financial year is bound
        /// unchanged.
        /// </summary>
        public DataTable usp_Generate_PO_Asset_Details(string Xml_POASSET_HDR_Detail, string Xml_PO_Detail, string FinalYear)
        {
            string query = "exec usp_Generate_PO_Asset_DetailsGST @Xml_POASSET_HDR_Detail," +
                 "@Xml_PO_Detail,@FinalYear";

            // '&' is replaced before the quote characters because "&#39;" itself contains '&'. "A
            // & B's" becomes "A &amp; B&#39;s"; in the other order, the quote entity would be
            // escaped a second time.
            SqlParameter[] parameters = { new SqlParameter("@Xml_POASSET_HDR_Detail", Xml_POASSET_HDR_Detail.Replace("&", "&amp;").Replace("'", "&#39;").Replace("’", "&#39;").Trim()),
                new SqlParameter("@Xml_PO_Detail", Xml_PO_Detail.Replace("&", "&amp;").Replace("'", "&#39;").Replace("’", "&#39;").Trim()), new SqlParameter("@FinalYear", FinalYear) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "usp_Generate_PO_Asset_DetailsGST", "", "", parameters);
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;
        }

        public List<OBLELIN.Models.lannedor_GENERAL_WorkASSET_HDR> GetVenderListSearch(string Serach)
        {
            // The fixed '1' is the second procedure argument; only the search text varies.
            string query = "exec USP_GetVenderList @Serach,'1'";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Serach", Serach));
            List<OBLELIN.Models.lannedor_GENERAL_WorkASSET_HDR> lstasset = DataRowToObject.CreateListFromTable<OBLELIN.Models.lannedor_GENERAL_WorkASSET_HDR>(dt);
            return lstasset;
        }

        public DataTable dtUnitType()
        {
            // Unit types with StatusCode 'Y', ordered by CodeId as text.
            string query = "SELECT CodeId,CodeDesc FROM Lannedor_Master_General WHERE CodeType='UNTTYP' AND StatusCode='Y' ORDER BY CodeId";
            
            DataTable dt = GF.GetDataTableFromSP(query);
            return dt;
        }

        /// <summary>
        /// FabricSheet picks the SKU filter: null or empty allows one SKU, "Y" allows three, and
        /// "N" allows active SKUs except five listed ones. Any other value leaves the query empty.
        /// </summary>
        public DataTable Get_GeneralAsset(string MatCat, string FabricSheet)
        {
            string query = "";
                      
            if (FabricSheet == null || FabricSheet == "")
            {
                // Acccode joins description and SKU id with '~', and Accdesc carries the
                // description alone.
                query = "SELECT SKU_Desc+'~'+SKU_ID AS Acccode,SKU_Desc AS Accdesc FROM lannedor_PO_SKU_Master " +
                " WITH(NOLOCK) WHERE MatCat_Id=@MatCat AND SKU_ID IN('SKU05375')";
            }
            else if (FabricSheet=="Y")
            {
                query = "SELECT SKU_Desc+'~'+SKU_ID AS Acccode,SKU_Desc AS Accdesc FROM lannedor_PO_SKU_Master " +
                " WITH(NOLOCK) WHERE MatCat_Id=@MatCat AND SKU_ID IN('SKU03502','SKU05375','SKU03504')";
            }
            else if (FabricSheet == "N")
            {
                query = "SELECT SKU_Desc+'~'+SKU_ID AS Acccode,SKU_Desc AS Accdesc FROM lannedor_PO_SKU_Master " +
                " WITH(NOLOCK) WHERE ActiveFlag='Y' AND MatCat_Id=@MatCat AND SKU_ID NOT IN('SKU03502','SKU05375','SKU03504','SKU00857','SKU09593')";
            }

            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@MatCat", MatCat));
            return dt;
        }

        public DataTable GetTyreModel()
        {
            // Both parts are cast to NVARCHAR so the '+' concatenates rather than adds.
            string query = "SELECT CAST(MODEL_NO as NVARCHAR) +'~'+ CAST(TYRE_MODEL_ID as NVARCHAR) as Acccode,MODEL_NO AS Accdesc  from LANNEDOR_FLEET_TYREMODELMST WITH(NOLOCK)";
            DataTable dt = GF.GetDataTableFromSP(query);
            return dt;
        }

        public DataTable GetTyreMFG()
        {
            // Columns are aliased Value and Text.
            string query = "SELECT MFG_ID AS Value,MFG_Name AS Text FROM LANNEDOR_FLEET_TYREMFG WITH(NOLOCK)";
            DataTable dt = GF.GetDataTableFromSP(query);
            return dt;
        }

        public DataTable GetTyreSize()
        {
            string query = "SELECT Tyre_SizeID as Value,Tyre_SizeName As Text FROM LANNEDOR_FLEET_TYRESIZEMST WITH(NOLOCK) ";
            DataTable dt = GF.GetDataTableFromSP(query);
            return dt;
        }

        public  DataTable GetTyreType()
        {
            // Tyre types from the general master, with CodeDesc as Text and CodeID as Value.
            string query = "select CodeDesc as Text,CodeID as Value from lannedor_master_general where codetype ='TYTYP'";
            DataTable dt = GF.GetDataTableFromSP(query);
            return dt;
        }

        /// <summary>
        /// Active SKUs of one material category, in the same "description~id" form as
        /// Get_GeneralAsset.
        /// </summary>
        public DataTable GetSpareParts(string MatCat)
        {
            string query = "SELECT SKU_Desc+'~'+SKU_ID AS Acccode,SKU_Desc AS Accdesc FROM lannedor_PO_SKU_Master " +
                " WITH(NOLOCK) WHERE ActiveFlag='Y' AND MatCat_Id=@MatCat";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@MatCat", MatCat));
            return dt;
        }

        /// <summary>
        /// Same query as GetSpareParts; both return active SKUs of the given category.
        /// </summary>
        public DataTable Get_StationaryAsset(string MatCat)
        {
            string query = "SELECT SKU_Desc+'~'+SKU_ID AS Acccode,SKU_Desc AS Accdesc FROM lannedor_PO_SKU_Master " +
                " WITH(NOLOCK) WHERE ActiveFlag='Y' AND MatCat_Id=@MatCat";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@MatCat", MatCat));
            return dt;
        }
        public DataTable Get_FixAsset()
        {
            // Fixed assets in "name~code" form, without an active-flag filter.
            string query = "SELECT assetname+'~'+ASSETCD AS Acccode,assetname AS Accdesc FROM lannedor_ASSETMASTER WITH(NOLOCK)";

            DataTable dt = GF.GetDataTableFromSP(query);
            return dt;
        }

        /// <summary>
        /// The year-specific account table name is built here and passed to the procedure as an
        /// ordinary string parameter.
        /// </summary>
        public string WorkOrder_Done(string fin_year, string PONO)
        {
            string tablename = "lannedor_acctrans_" + fin_year;
            string query = "exec Usp_Show_Doc_Accounting @PONO,@tablename";
            return GF.executeScalerQuery(query, new SqlParameter("@PONO", PONO), new SqlParameter("@tablename", tablename));
        }

        public DataTable POFROMsrno()
        {
            // Active SKUs with CodeDesc built as "description~unit of measure".
            string query = "SELECT SKU_ID as CodeId ,SKU_Desc +'~'+SKU_UOM as CodeDesc FROM Lannedor_PO_SKU_Master where /*HasSerialNo=1 and*/ ActiveFlag='Y'";

            DataTable dt = GF.GetDataTableFromSP(query);
            return dt;
        }

        /// <summary>
        /// Uses the same entity escaping as usp_Generate_PO_Asset_Details and adds terms_condition,
        /// which is bound unescaped.
        /// </summary>
        public DataTable POGenerationWithSerilaNo(string Xml_POASSET_HDR_Detail, string Xml_PO_Detail, string FinalYear, string terms_condition)
        {
            string query = "exec usp_POGenerationWithSerilaNo @Xml_POASSET_HDR_Detail," +
                 "@Xml_PO_Detail,@FinalYear,@terms_condition";

            SqlParameter[] parameters = { new SqlParameter("@Xml_POASSET_HDR_Detail", Xml_POASSET_HDR_Detail.Replace("&", "&amp;").Replace("'", "&#39;").Replace("’", "&#39;").Trim()),
                new SqlParameter("@Xml_PO_Detail", Xml_PO_Detail.Replace("&", "&amp;").Replace("'", "&#39;").Replace("’", "&#39;").Trim()), new SqlParameter("@FinalYear", FinalYear),
                new SqlParameter("@terms_condition", terms_condition) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "POGenerationWithSerilaNo", "", "", parameters);
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;
        }

        #endregion

        #region PO/ Wo Approve / SKU
        public List<OBLELIN.Models.lannedor_GENERAL_POASSET_HDR> GetPOData(string FilterType, string VendorCode, string FirstDate1, string LastDate1, string POCode, string ManualPO, string BaseLocationCode)
        {
            string query = "";
            // The trailing '1' is a fixed eighth argument; the other seven come from the caller.
            query = "EXEC USP_PO_Listing_For_Approval_NewPortal @FilterType,@VendorCode,@FirstDate1," +
                    "@LastDate1,@POCode,@ManualPO,@BaseLocationCode,'1'" ;
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@FilterType", FilterType), new SqlParameter("@VendorCode", VendorCode), new SqlParameter("@FirstDate1", FirstDate1),
                new SqlParameter("@LastDate1", LastDate1), new SqlParameter("@POCode", POCode), new SqlParameter("@ManualPO", ManualPO), new SqlParameter("@BaseLocationCode", BaseLocationCode));
            List<OBLELIN.Models.lannedor_GENERAL_POASSET_HDR> lstLsLannedor_ArivalDetail = DataRowToObject.CreateListFromTable<OBLELIN.Models.lannedor_GENERAL_POASSET_HDR>(dt);
            return lstLsLannedor_ArivalDetail;
        }

        public List<OBLELIN.Models.lannedor_GENERAL_POASSET_HDR> GetWOData(string FilterType, string VendorCode, string FirstDate1, string LastDate1, string POCode, string ManualPO, string BaseLocationCode)
        {
            string query = "";
            // Same filters as GetPOData without the fixed eighth argument, and mapped onto the
            // same header type.
            query = "EXEC USP_WO_Listing_For_Approval_NewPortal @FilterType,@VendorCode,@FirstDate1," +
                    "@LastDate1,@POCode,@ManualPO,@BaseLocationCode";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@FilterType", FilterType), new SqlParameter("@VendorCode", VendorCode), new SqlParameter("@FirstDate1", FirstDate1),
                new SqlParameter("@LastDate1", LastDate1), new SqlParameter("@POCode", POCode), new SqlParameter("@ManualPO", ManualPO), new SqlParameter("@BaseLocationCode", BaseLocationCode));
            List<OBLELIN.Models.lannedor_GENERAL_POASSET_HDR> lstLsLannedor_ArivalDetail = DataRowToObject.CreateListFromTable<OBLELIN.Models.lannedor_GENERAL_POASSET_HDR>(dt);
            return lstLsLannedor_ArivalDetail;
        }

        public DataTable GetPOAprovalLimit(string UserName)
        {
            string query = "";
            // The result table is returned unchanged for the caller to read.
            query = "EXEC Usp_CheckPOLimit @UserName";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@UserName", UserName));
            return dt;
        }

        public DataTable ApprovePO(string POcodeList, string UserName, string approveDate, string POorWo)
        {
            string query = "";
            // POcodeList is bound as one string, and POorWo selects the document kind inside the
            // procedure.
            query = "EXEC usp_POApprove_NewPortal @POcodeList," +
                    "@UserName,@approveDate,@POorWo";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@POcodeList", POcodeList), new SqlParameter("@UserName", UserName), new SqlParameter("@approveDate", approveDate),
                new SqlParameter("@POorWo", POorWo));
            return dt;
        }
        #endregion

        #region SKU PO Edit
        public List<OBLELIN.Models.lannedor_GENERAL_POASSET_HDR> GetDataForPOEdit(string FilterType, string VendorCode, string FirstDate1, string LastDate1, string POCode, string ManualPONo, string BaseLocationCode)
        {
            string query = "";
            // Edit listing with the same filter shape as GetPOData, except that the manual number
            // parameter is named @ManualPONo.
            query = "EXEC USP_PO_Listing_For_POEdit_NewPortal @FilterType,@VendorCode,@FirstDate1," +
                    "@LastDate1,@POCode,@ManualPONo,@BaseLocationCode";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@FilterType", FilterType), new SqlParameter("@VendorCode", VendorCode), new SqlParameter("@FirstDate1", FirstDate1),
                new SqlParameter("@LastDate1", LastDate1), new SqlParameter("@POCode", POCode), new SqlParameter("@ManualPONo", ManualPONo), new SqlParameter("@BaseLocationCode", BaseLocationCode));
            List<OBLELIN.Models.lannedor_GENERAL_POASSET_HDR> lstLsLannedor_ArivalDetail = DataRowToObject.CreateListFromTable<OBLELIN.Models.lannedor_GENERAL_POASSET_HDR>(dt);
            return lstLsLannedor_ArivalDetail;
        }

        public DataTable GetPODetails(string POCode)
        {
            // Header rows for one PO code.
            string query = "exec Usp_GetPoEditHeaderDetail @POCode";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@POCode", POCode));
            return dt;
        }

        public DataTable GetPODetDetails(string POCode)
        {
            string query = " select srno=ROW_NUMBER() over (order by srno),TyreMFG_Code,qty,UnitType,rate,total,B.SKU_Desc+'~'+assetcd as assetcd,narration,WarrantyInYear from lannedor_GENERAL_POASSET_det A LEFT OUTER join Lannedor_PO_SKU_Master B on A.assetcd=B.SKU_ID " +
                           " where pocode=@POCode order by srno";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@POCode", POCode));
            return dt;
        }

        /// <summary>
        /// Before executing, writes one row into OBLELIN_Called_GCServices holding the string from
        /// GF.WithValues for this query and its parameters, with the module name fixed to 'PO EDIT
        /// WITHOUT SERIALNO'.
        /// </summary>
        public DataTable GetSKUPOUpdate(string XML1, string XML2, string EntryBy, string terms_condition, string remarks, string Specification, string PaymentTerms)
        {
            string query = "exec Usp_Update_SKUPO_Edit_NewPortal @XML1,@XML2,@EntryBy,@terms_condition," +
                         "@remarks,@Specification,@PaymentTerms";

            SqlParameter[] parameters = { new SqlParameter("@XML1", XML1), new SqlParameter("@XML2", XML2), new SqlParameter("@EntryBy", EntryBy),
                new SqlParameter("@terms_condition", terms_condition), new SqlParameter("@remarks", remarks), new SqlParameter("@Specification", Specification),
                new SqlParameter("@PaymentTerms", PaymentTerms) };
            string CountAPi = "INSERT OBLELIN_Called_GCServices (String,ModuleName,Succes,ErrorMessage,EntryDate)VALUES(@String,'PO EDIT WITHOUT SERIALNO','','',getdate())";
            DataTable dtCountAPi = GF.GetDataTableFromSP(CountAPi, new SqlParameter("@String", GF.WithValues(query, parameters)));
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;
        }
        #endregion

        #region Bill Submission
        public List<lannedor_BILLMST> GetBillForSubmission(BillingFilterViewModel model, string Loccode, string CompanyCode,string UserID,string Finyear)
        {
            // Rewrites the caller's model.ToDate to 23:59:59 of the same day. The @ToDate
            // parameter below is formatted back to "dd MMM yyyy" without the time.
            model.ToDate = Convert.ToDateTime(model.ToDate.ToString("dd MMM yyyy") + " 23:59:59");
            string query = "exec [lannedor_BillSubmission_NewMVCPortal] @BillNo,@BillingParty," +
                "@BillType,@FromDate,@ToDate," +
                "@Loccode,@ManualBillNo,@CompanyCode,@Finyear    ";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@BillNo", model.BillNo), new SqlParameter("@BillingParty", model.BillingParty),
                new SqlParameter("@BillType", model.BillType), new SqlParameter("@FromDate", model.FromDate.ToString("dd MMM yyyy")), new SqlParameter("@ToDate", model.ToDate.ToString("dd MMM yyyy")),
                new SqlParameter("@Loccode", Loccode), new SqlParameter("@ManualBillNo", model.ManualBillNo), new SqlParameter("@CompanyCode", CompanyCode), new SqlParameter("@Finyear", Finyear));
            List<lannedor_BILLMST> lstwebx_BILLMST = DataRowToObject.CreateListFromTable<lannedor_BILLMST>(dt);
            return lstwebx_BILLMST;
        }

        public DataTable SubmissionDone(string XMLStr, string BSUBEMPCD, string BILLSUBTO, string SUBTOTEL, string SubDate, string Location, string CompanyCode)
        {
            // @BSUBEMPCD appears twice in the call text, so one parameter fills both of those
            // argument positions.
            string query = "exec [usp_XML_Bill_Submission_NewPortal] @BSUBEMPCD,@XMLStr,@BILLSUBTO,@SUBTOTEL,@SubDate,@Location,@BSUBEMPCD,@CompanyCode   ";
            SqlParameter[] parameters = { new SqlParameter("@BSUBEMPCD", BSUBEMPCD), new SqlParameter("@XMLStr", XMLStr), new SqlParameter("@BILLSUBTO", BILLSUBTO),
                new SqlParameter("@SUBTOTEL", SUBTOTEL), new SqlParameter("@SubDate", SubDate), new SqlParameter("@Location", Location), new SqlParameter("@CompanyCode", CompanyCode) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "SubmissionDone", "", "", parameters);
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;
        }
        #endregion

        #region Bill Collection
        /// <summary>
        /// Customer search; the fixed '1' is the procedure's second argument.
        /// </summary>
        public List<lannedor_CUSTHDR> GetCustomerListFromSearch(string Serach)
        {
            string query = "exec USP_GetCustomerList @Serach,'1'";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Serach", Serach));
            List<lannedor_CUSTHDR> lstasset = DataRowToObject.CreateListFromTable<lannedor_CUSTHDR>(dt);
            return lstasset;
        }

        public List<lannedor_BILLMST> GetBillForCollection(BillingFilterViewModel model, string Loccode, string CompanyCode, string UserID)
        {
            // Same end-of-day rewrite of the caller's ToDate as in GetBillForSubmission.
            model.ToDate = Convert.ToDateTime(model.ToDate.ToString("dd MMM yyyy") + " 23:59:59");
            // @BillType fills both the third and the eighth argument from one parameter.
            string query = "exec [lannedor_BillCollection_Ver2_New] @BillNo,@BillingParty," +
               "@BillType,@FromDate,@ToDate," +
               "@Loccode,@ManualBillNo,@BillType";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@BillNo", model.BillNo), new SqlParameter("@BillingParty", model.BillingParty),
                new SqlParameter("@BillType", model.BillType), new SqlParameter("@FromDate", model.FromDate.ToString("dd MMM yyyy")), new SqlParameter("@ToDate", model.ToDate.ToString("dd MMM yyyy")),
                new SqlParameter("@Loccode", Loccode), new SqlParameter("@ManualBillNo", model.ManualBillNo));
            List<lannedor_BILLMST> lstwebx_BILLMST = DataRowToObject.CreateListFromTable<lannedor_BILLMST>(dt);
            return lstwebx_BILLMST;
        }

        /// <summary>
        /// Collection posting with four XML payloads; the save-then-execute order matches the other
        /// write methods.
        /// </summary>
        public DataTable CollectionDone(string GenXml, string Xml_Chq_Det, string Xml_BillMR_DET, string Xml_MRHDR, string BaseFinYear, string Location, string CompanyCode, string UserId)
        {
            string query = "exec [Usp_BillMR_Generate_NEWMVCPORTAL] @Location,@GenXml,@Xml_Chq_Det,@Xml_BillMR_DET,@Xml_MRHDR,@BaseFinYear,@UserId   ";
            SqlParameter[] parameters = { new SqlParameter("@Location", Location), new SqlParameter("@GenXml", GenXml), new SqlParameter("@Xml_Chq_Det", Xml_Chq_Det),
                new SqlParameter("@Xml_BillMR_DET", Xml_BillMR_DET), new SqlParameter("@Xml_MRHDR", Xml_MRHDR), new SqlParameter("@BaseFinYear", BaseFinYear), new SqlParameter("@UserId", UserId) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "CollectionDone", "", "", parameters);
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;
        }

        public List<lannedor_acctinfo> GetSecurityLedger(string Branch)
        {
            // Security-deposit ledgers for one branch, mapped onto lannedor_acctinfo.
            string query = "exec Usp_Bind_Security_deposite_ledger @Branch";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Branch", Branch));
            List<lannedor_acctinfo> lstasset = DataRowToObject.CreateListFromTable<lannedor_acctinfo>(dt);
            return lstasset;
        }

        public List<lannedor_acctinfo> GetTDSLedger(string Branch)
        {
            // Branch is accepted, but the query has no filter and returns every row of
            // Vw_Tds_Recivable.
            string query = " select Acccode,Accdesc from Vw_Tds_Recivable";
            DataTable dt = GF.GetDataTableFromSP(query);
            List<lannedor_acctinfo> lstasset = DataRowToObject.CreateListFromTable<lannedor_acctinfo>(dt);
            return lstasset;
        }

        public List<Lannedor_Master_General> Get_Bill_Type_List()
        {
            // Excludes codes '11' and '12'. The numeric cast orders the codes as numbers, so '10'
            // sorts after '9' rather than after '1'.
            string query = " SELECT CodeId,CodeDesc FROM LANNEDOR_MASTER_GENERAL WHERE CODETYPE='BILLTYP' AND CODEID NOT IN('11','12') AND StatusCode='Y' ORDER BY CAST(CODEID AS NUMERIC(10))";
            DataTable dt = GF.GetDataTableFromSP(query);
            List<Lannedor_Master_General> lstasset = DataRowToObject.CreateListFromTable<Lannedor_Master_General>(dt);
            return lstasset;
        }

        public List<lannedor_BILLMST> GetBillCollection_FromBillNo(string BillNo)
        {
            // Bill detail rows for one bill number.
            string query = "exec [LANNEDOR_BILLMST_Detail_Ver1_NewPortal] @BillNo";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@BillNo", BillNo));
            List<lannedor_BILLMST> lstwebx_BILLMST = DataRowToObject.CreateListFromTable<lannedor_BILLMST>(dt);
            return lstwebx_BILLMST;
        }

        /// <summary>
        /// Returns the first cell of the procedure result; any failure reading it, including an
        /// empty result, gives "F".
        /// </summary>
        public string Duplicate_BillNO_Check(string BILLNO)
        {
            string retval = "";
            string query = "EXEC LANNEDOR_Bill_Duplicate_Check_Collection @BILLNO";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@BILLNO", BILLNO));
            try { retval = dt.Rows[0][0].ToString(); }
            catch (Exception) { retval = "F"; }
            return retval;
        }

        public string GetLocation(string lococde)
        {
            string query = "",LocName="";
            query = "exec sp_get_locnm @lococde";            
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@lococde", lococde));
            // Reads the locname column of the first row; an unknown code leaves no row and Rows[0]
            // throws.
            LocName = dt.Rows[0]["locname"].ToString();
            if (LocName == null) LocName = "";
            return LocName;
        }

        /// <summary>
        /// Bill collection with four XML payloads and BillColType; the save-then-execute order
        /// matches the other write methods.
        /// </summary>
        public DataTable Collection_Process(string MR_Location, string Xml_Dkt_Bill, string Xml_Chq_Det, string Xml_BillMR_DET, string Xml_MRHDR, string FinYear, string EntryBy, string BillColType)
        {
            string query = "exec [Usp_BillMR_Generate_Ver2_NewPortal] @MR_Location,@Xml_Dkt_Bill,@Xml_Chq_Det" +
                ",@Xml_BillMR_DET,@Xml_MRHDR,@FinYear,@EntryBy,@BillColType";
            SqlParameter[] parameters = { new SqlParameter("@MR_Location", MR_Location), new SqlParameter("@Xml_Dkt_Bill", Xml_Dkt_Bill), new SqlParameter("@Xml_Chq_Det", Xml_Chq_Det),
                new SqlParameter("@Xml_BillMR_DET", Xml_BillMR_DET), new SqlParameter("@Xml_MRHDR", Xml_MRHDR), new SqlParameter("@FinYear", FinYear), new SqlParameter("@EntryBy", EntryBy),
                new SqlParameter("@BillColType", BillColType) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "Collection_Process", "", "", parameters);
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;
        }
        #endregion

        #region Voucher Entry
        public DataTable InsertmanualDebitCreditVoucher(string XML, string XMLArticle)
        {
            // The same procedure as InsertSpecialCostVoucher; the two differ only in the tag
            // passed to GF.SaveRequestServices.
            string query = "exec usp_Generate_ManualAccountDetails_Ver4_NewPortal @XML,@XMLArticle";
            SqlParameter[] parameters = { new SqlParameter("@XML", XML), new SqlParameter("@XMLArticle", XMLArticle) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "DebitCreditVoucher","","", parameters);
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;
        }
        public List<lannedor_acctinfo> GetTDSSectionList()
        {
            // Active accounts restricted to a fixed list of codes.
            string query = " select Acccode ,Accdesc  FROM lannedor_acctinfo where Acccode IN ('LIA0116','LIA0112','LIA1141','LIA0823','LIA0385','LIA0348','LIA1737','CLA0014') and ACTIVEFLAG='Y'";
            DataTable dt = GF.GetDataTableFromSP(query);
            List<lannedor_acctinfo> lstasset = DataRowToObject.CreateListFromTable<lannedor_acctinfo>(dt);
            return lstasset;
        }

        public List<lannedor_acctinfo> GetTDSSectionList_NewPortal(string BRCD, string UserName, string Type)
        {
            // Branch- and user-dependent version of the TDS list, using a procedure with a Type
            // argument.
            string query = "exec USP_Get_TDS_Details @BRCD,@UserName,@Type";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@BRCD", BRCD), new SqlParameter("@UserName", UserName), new SqlParameter("@Type", Type));
            List<lannedor_acctinfo> lstasset = DataRowToObject.CreateListFromTable<lannedor_acctinfo>(dt);
            return lstasset;
        }

        public DataTable GetCostTypeFromAccountCode(string AccountCode)
        {
            // Cost type for one account code.
            string query = "exec Usp_GetCostCodeForDrcrVoucher @AccountCode";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@AccountCode", AccountCode));
            return dt;
        }

        public DataTable GetAccountCodeisValidorNot(string AccountCode, string CodeType)//exec [USP_GetAccountCodeIsValidOrNot_New_Portal] 'HDFC2231','PartyCode'
        {
            // CodeType tells the procedure which kind of code AccountCode holds.
            string query = "exec [USP_GetAccountCodeIsValidOrNot_New_Portal] @AccountCode,@CodeType ";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@AccountCode", AccountCode), new SqlParameter("@CodeType", CodeType));
            return dt;
        }

        public List<lannedor_CUSTHDR> GetCustomerUserVehicleDriverListFromSearch(string Serach,string Type)
        {
            // The fixed '1' is the second argument and Type the third.
            string query = "exec USP_GetEmployeeUserDriverVehicleList_New_Portal @Serach,'1',@Type";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Serach", Serach), new SqlParameter("@Type", Type));
            List<lannedor_CUSTHDR> lstasset = DataRowToObject.CreateListFromTable<lannedor_CUSTHDR>(dt);
            return lstasset;
        }

        public List<lannedor_acctinfo> GetAccountCodeListFromSearch(string Serach)
        {
            // Account search with the same fixed '1' as the other search procedures.
            string query = "exec USP_GetAccountCodeList @Serach,'1'";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Serach", Serach));
            List<lannedor_acctinfo> lstasset = DataRowToObject.CreateListFromTable<lannedor_acctinfo>(dt);
            return lstasset;
        }

        public DataTable GetDR_VR_Trn_Halt(string ToTAMT,string BaseLocationCode, string FIN_Start, string fin_year, string BaseCompanyCode)
        {
            // @Now is the web server's current date, formatted "dd MMM yyyy". BaseCompanyCode is
            // trimmed before binding, so it must be non-null.
            string query = "exec LANNEDOR_DR_VR_Trn_Halt @BaseLocationCode,@Now,@FIN_Start,@fin_year,@ToTAMT/*,@BaseCompanyCode*/";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@BaseLocationCode", BaseLocationCode), new SqlParameter("@Now", System.DateTime.Now.ToString("dd MMM yyyy")),
                new SqlParameter("@FIN_Start", FIN_Start), new SqlParameter("@fin_year", fin_year), new SqlParameter("@ToTAMT", ToTAMT), new SqlParameter("@BaseCompanyCode", BaseCompanyCode .Trim()));
            return dt;
        }

        public DataTable GetContraVoucherSubmit(string Xml_Acccode_Details, string Xml_Other_Details)
        {
            // Contra posting from two XML payloads; the save-then-execute order matches the other
            // write methods.
            string query = "exec usp_Generate_Ins_Up_ContraAccountDetails_Ver3_NewPortal @Xml_Acccode_Details,@Xml_Other_Details";
            SqlParameter[] parameters = { new SqlParameter("@Xml_Acccode_Details", Xml_Acccode_Details), new SqlParameter("@Xml_Other_Details", Xml_Other_Details) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "Contra Voucher","","", parameters);
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;
        }

        public DataTable GetLedgerAccountFromPaymode(string Paymode)
        {
            // Ledger accounts for a payment mode.
            string query = "exec USP_GetAccoutLedgerForContra @Paymode";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Paymode", Paymode));
            return dt;
        }

        public DataTable InsertJournalVoucher(string XML, string XMLArticle)
        {
            // The same procedure as InsertMJV; the two differ only in the tag passed to
            // GF.SaveRequestServices.
            string query = "exec [usp_Generate_ManualJVAccountDetails_Ver3] @XML,@XMLArticle";
            SqlParameter[] parameters = { new SqlParameter("@XML", XML), new SqlParameter("@XMLArticle", XMLArticle) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "JournalVoucher","","", parameters);
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;
        }

        public DataTable InsertMJV(string XML, string XMLArticle)
        {
            // Runs usp_Generate_ManualJVAccountDetails_Ver3, the same as InsertJournalVoucher.
            string query = "exec [usp_Generate_ManualJVAccountDetails_Ver3] @XML,@XMLArticle";
            SqlParameter[] parameters = { new SqlParameter("@XML", XML), new SqlParameter("@XMLArticle", XMLArticle) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "InsertMJV","","", parameters);
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;
        }

        public DataTable InsertSpecialCostVoucher(string XML, string XMLArticle)
        {
            // Shares its procedure with InsertmanualDebitCreditVoucher.
            string query = "exec usp_Generate_ManualAccountDetails_Ver4_NewPortal @XML,@XMLArticle";
            SqlParameter[] parameters = { new SqlParameter("@XML", XML), new SqlParameter("@XMLArticle", XMLArticle) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "SpecialCostVoucher","","", parameters);
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;
        }

        public DataTable GetChequeNoDuplicateorNot(string ChequeNo, string ChequeDate)
        {
            // Duplicate check by cheque number and date, both bound as strings.
            string query = "exec [LANNEDOR_Chq_Duplicate_Check] @ChequeNo,@ChequeDate ";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@ChequeNo", ChequeNo), new SqlParameter("@ChequeDate", ChequeDate));
            return dt;
        }
        #endregion

        #region Advice Generation

        public DataTable GetAdviceGenerationSubmit(string AdviceDt, string AdviceType, string RaisedOn, string RaisedBy, decimal PaymentAmount, string reason, string PayMode, string enclosed, string BaseFinYear, string AdvGenByCd, string fromAcccode, string ChequeNo, string ChequeDate, string ChqueEntry_YN_14, string COMPANY_CODE,string Adviceno)
        {
            // Sixteen values, bound by name; PaymentAmount is the only decimal.
            string query = "exec usp_Insert_lannedor_Advice_hdr_ChqDetail_NewPortal @AdviceDt,@AdviceType,@RaisedOn,@RaisedBy" + 
                ",@PaymentAmount,@reason,@PayMode,@enclosed,@BaseFinYear" + 
                ",@AdvGenByCd,@fromAcccode,@ChequeNo,@ChequeDate,@ChqueEntry_YN_14" + 
                ",@COMPANY_CODE,@Adviceno";
            SqlParameter[] parameters = { new SqlParameter("@AdviceDt", AdviceDt), new SqlParameter("@AdviceType", AdviceType), new SqlParameter("@RaisedOn", RaisedOn), new SqlParameter("@RaisedBy", RaisedBy),
                new SqlParameter("@PaymentAmount", PaymentAmount), new SqlParameter("@reason", reason), new SqlParameter("@PayMode", PayMode), new SqlParameter("@enclosed", enclosed), new SqlParameter("@BaseFinYear", BaseFinYear),
                new SqlParameter("@AdvGenByCd", AdvGenByCd), new SqlParameter("@fromAcccode", fromAcccode), new SqlParameter("@ChequeNo", ChequeNo), new SqlParameter("@ChequeDate", ChequeDate), new SqlParameter("@ChqueEntry_YN_14", ChqueEntry_YN_14),
                new SqlParameter("@COMPANY_CODE", COMPANY_CODE), new SqlParameter("@Adviceno", Adviceno) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "Advice Generation","","", parameters);
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;
        }
        #endregion

        #region Advice Acknowledgement

        public List<OBLELIN.Models.LANNEDOR_Advice_Hdr> GetAdivceAcknowledgementList(DateTime datefrom, DateTime dateto, string Adviceno, string raisedon, string transtable, string CompanyCode)
        {
            string query = "";
            // Both dates are sent as "dd MMM yyyy" text, so any time of day on the DateTime
            // arguments is dropped.
            string Fromdate = datefrom.ToString("dd MMM yyyy");
            string ToDate = dateto.ToString("dd MMM yyyy");
            query = "exec usp_Advice_Acknowledge_NewPortal @Fromdate,@ToDate,@Adviceno,@raisedon,@transtable,@CompanyCode";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Fromdate", Fromdate), new SqlParameter("@ToDate", ToDate), new SqlParameter("@Adviceno", Adviceno),
                new SqlParameter("@raisedon", raisedon), new SqlParameter("@transtable", transtable), new SqlParameter("@CompanyCode", CompanyCode));
            List<OBLELIN.Models.LANNEDOR_Advice_Hdr> lstasset = DataRowToObject.CreateListFromTable<OBLELIN.Models.LANNEDOR_Advice_Hdr>(dt);
            return lstasset;
        }

        public DataTable GetAdviceAcknowledgementSubmit(string Adviceno, string  EntryBy, string  accdate1, string BaseLocationCode, string BaseLocationCode1, string EntryBy1, string Toacccode, string accdatedp, string Year)
        {
            // Nine values bound by name, including two location and two user arguments taken
            // separately from the caller.
            string query = "exec usp_Advice_updateData_NewPortal @Adviceno,@EntryBy,@accdate1,@BaseLocationCode,@BaseLocationCode1" + 
                ",@EntryBy1,@Toacccode,@accdatedp,@Year";
            SqlParameter[] parameters = { new SqlParameter("@Adviceno", Adviceno), new SqlParameter("@EntryBy", EntryBy), new SqlParameter("@accdate1", accdate1), new SqlParameter("@BaseLocationCode", BaseLocationCode),
                new SqlParameter("@BaseLocationCode1", BaseLocationCode1), new SqlParameter("@EntryBy1", EntryBy1), new SqlParameter("@Toacccode", Toacccode), new SqlParameter("@accdatedp", accdatedp),
                new SqlParameter("@Year", Year) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "Advice Acknowledgement","","", parameters);
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;
        }

        #endregion

        #region Advice Cancellation
        public List<OBLELIN.Models.LANNEDOR_Advice_Hdr> GetAdviceCancellationList(DateTime FromDate, DateTime ToDate, string VoucherNo)
        {
            string query = "";
            // Dates are reduced to "dd MMM yyyy" text, as in the acknowledgement listing.
            string Fromdate = FromDate.ToString("dd MMM yyyy");
            string ToDate1 = ToDate.ToString("dd MMM yyyy");
            query = "exec USP_New_Advice_Cancellation_Listing_NewPortal @Fromdate,@ToDate1,@VoucherNo";

            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Fromdate", Fromdate), new SqlParameter("@ToDate1", ToDate1), new SqlParameter("@VoucherNo", VoucherNo));
            List<OBLELIN.Models.LANNEDOR_Advice_Hdr> lstasset = DataRowToObject.CreateListFromTable<OBLELIN.Models.LANNEDOR_Advice_Hdr>(dt);
            return lstasset;
        }

        public DataTable GetAdviceCancellationSubmit(string entryby,DateTime Cancel_Date,string Cancel_Reason,string Adviceno,string BaseFinancialYear)
        {
            string Fromdate = Cancel_Date.ToString("dd MMM yyyy");
            // The text has no EXEC keyword; SQL Server still runs a procedure named as the first
            // statement of a batch, so this works only while it stays first.
            string query = "usp_Advice_Cancellation_NewPortal @entryby,@Fromdate,@Cancel_Reason,@Adviceno,@BaseFinancialYear";
            SqlParameter[] parameters = { new SqlParameter("@entryby", entryby), new SqlParameter("@Fromdate", Fromdate), new SqlParameter("@Cancel_Reason", Cancel_Reason),
                new SqlParameter("@Adviceno", Adviceno), new SqlParameter("@BaseFinancialYear", BaseFinancialYear) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "AdviceCancellation", "", "", parameters);
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;
        }
        #endregion

        #region SERVICE TAX RATE DETAIL
      /// <summary>
      /// Returns (100 − rebate) / 100 rounded to two decimals, as a multiplier: a rebate of 70
      /// gives 0.30. Only rows with a positive rebate qualify, and the exception is rethrown.
      /// </summary>
      public double GetRebateRate(DateTime date)
        {
            string query = "SELECT TOP 1 Cast((100-stax_rebate_per)/100 as Numeric(18,2)) AS stax_rebate_per FROM LanneDor_taxrebate ";
            query += " WHERE @date BETWEEN startdate AND enddate and stax_rebate_per>0";
            double paidby;
            try
            {
                paidby = Convert.ToDouble(GF.executeScalerQuery(query, new SqlParameter("@date", date.ToString("dd MMM yyyy"))));
            }
            catch (Exception e)
            {
                throw e;
            }
            return paidby;
        }

      /// <summary>
      /// Current service-tax rate from the first rate row valid on the database's current date; an
      /// empty result makes Rows[0] throw.
      /// </summary>
      public Decimal getServicetaxrate()
        {
            decimal Returnlist;
            Returnlist = default(decimal);
            DataTable dt = new DataTable();
            string query = "";
            query = "SELECT TOP 1 ISNULL(svctax_rate,0) AS servicetaxrate FROM lannedor_chargemst where  getdate() BETWEEN startdate AND enddate";
            dt = GF.GetDataTableFromSP(query);
            // The value passes through ToString and back to decimal, so the conversion follows the
            // current culture's number format.
            Returnlist = Convert.ToDecimal(dt.Rows[0][0].ToString());
            return Returnlist;
        }
        #endregion

        #region Chq Bounce
        public DataTable GetChequeDetail(string Chqno, string ChqDate)
        {
            // Cheque lookup by number and date text.
            string query = "EXEC USP_GetChequeDetails @Chqno,@ChqDate";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Chqno", Chqno), new SqlParameter("@ChqDate", ChqDate));
            return dt;
        }

        public DataTable checkBounceDetail(string Chqno, string ChqDate)
        {
            // ChqDate must parse as a date under the current culture; otherwise Convert.ToDateTime
            // throws FormatException before any query runs.
            DateTime dt1 = Convert.ToDateTime(ChqDate);
            string ChqDate1 = dt1.ToString("dd MMM yyyy");
            // CONVERT style 106 turns chqdt into "dd mon yyyy" text, and comparing that with a
            // datetime turns it back, so only the calendar day is compared. Rows must also have
            // Availabe_FOR_USE_YN = 'U'.
            string query = "select Availabe_FOR_USE_YN from lannedor_Chq_Bounce_Reoffer_Details where chqno=@Chqno and convert(varchar,chqdt,106)=convert(datetime,@ChqDate,106) and Availabe_FOR_USE_YN='U'";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Chqno", Chqno), new SqlParameter("@ChqDate", ChqDate));
            return dt;
        }

        public List<Cheque_det> ListChqBounceDocument(string Chqno, string ChqDate)
        {
            // Documents tied to a cheque number and date.
            string query = "exec USP_Chq_Bounce_SHOW_Document @Chqno,@ChqDate";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Chqno", Chqno), new SqlParameter("@ChqDate", ChqDate));
            List<Cheque_det> lstasset = DataRowToObject.CreateListFromTable<Cheque_det>(dt);           
            return lstasset;
        }
        
        public List<Cheque_det> ListChqDetail(string Chqno, string ChqDate)
        {
            // Detail rows for a cheque, mapped onto Cheque_det.
            string query = "exec USP_Chq_Details @Chqno,@ChqDate";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Chqno", Chqno), new SqlParameter("@ChqDate", ChqDate));
            List<Cheque_det> lstasset = DataRowToObject.CreateListFromTable<Cheque_det>(dt);
            return lstasset;
        }

        public List<Cheque_det> ListChqDeposit(string Chqno, string ChqDate, string fin_year )
        {
            // The account table name is built from fin_year and passed to the procedure as an
            // ordinary parameter.
            string tablename = "Lannedor_acctrans_" + fin_year + "";
            string query = "exec USP_Chq_Deposit_Details @Chqno,@ChqDate,@tablename";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Chqno", Chqno), new SqlParameter("@ChqDate", ChqDate), new SqlParameter("@tablename", tablename));
            List<Cheque_det> lstasset = DataRowToObject.CreateListFromTable<Cheque_det>(dt);
            return lstasset;
        }

        /// <summary>
        /// Returns "Sucess" when the procedure runs without an exception, and the exception message
        /// otherwise, so callers compare against that exact spelling.
        /// </summary>
        public string Chq_Bounce_Updation(string Chqno, string ChqDate, string BounceDate, string UserName, string FinYear, string SubYear)
        {
            try
            {
                string query = "Exec USP_ChequeBounceProcess @Chqno,@ChqDate,@BounceDate,@UserName,@FinYear,@SubYear";
                SqlParameter[] parameters = { new SqlParameter("@Chqno", Chqno), new SqlParameter("@ChqDate", ChqDate), new SqlParameter("@BounceDate", BounceDate),
                    new SqlParameter("@UserName", UserName), new SqlParameter("@FinYear", FinYear), new SqlParameter("@SubYear", SubYear) };
                int id = GF.SaveRequestServices(query.Replace("'", "''"), "Chq_Bounce_Updation","","", parameters);
                DataTable dt = GF.GetDataTableFromSP(query, parameters);
                return "Sucess";
            }
            catch (Exception ex) { return ex.Message.ToString(); }
        }

        public string Chq_Reoffer_Updation1(string Chqno, string ChqDate, string BounceDate, string UserName, string FinYear, string SubYear)
        {
            // The first argument is fixed to 1; unlike Chq_Bounce_Updation, exceptions are not
            // caught here and reach the caller.
            string query = "Exec USP_Chq_Bounce_Updation 1,@Chqno,@ChqDate,@BounceDate,@UserName,@FinYear";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Chqno", Chqno), new SqlParameter("@ChqDate", ChqDate), new SqlParameter("@BounceDate", BounceDate),
                new SqlParameter("@UserName", UserName), new SqlParameter("@FinYear", FinYear));
            return "Sucess";
        }
        #endregion

        #region Bank reccilation module
        public List<lannedor_location> BankLocationList(string branchCode)
        {
            string query = "";
            // A non-empty branchCode returns that one location; an empty string returns level-2
            // locations plus every level-1 location, ordered by name.
            if (branchCode != "")
            {
                query = "select loccode as LocCode,loccode + ' : '+ locname as LocName from lannedor_location where  loccode=@branchCode";
            }
            else
            {
                query = "select loccode as LocCode,loccode + ' : '+ locname as LocName from lannedor_location where LOC_LEVEL='2' or loccode in (select loccode from lannedor_location where loc_level='1') order by locname";
            }
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@branchCode", branchCode));
            List<lannedor_location> lstasset = DataRowToObject.CreateListFromTable<lannedor_location>(dt);
            return lstasset;
        }

        public List<lannedor_location> RoLocationList(string Ro)
        {
            // Returns the code itself, locations reporting to it, and locations reporting to
            // those, which is two levels down.
            string query = " select loccode as LocCode,loccode + ' : '+ locname as LocName from lannedor_location where   (report_loc=@Ro or loccode=@Ro or report_loc in (select loccode  from lannedor_location where report_loc=@Ro)) order by loccode";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Ro", Ro));
            List<lannedor_location> lstasset = DataRowToObject.CreateListFromTable<lannedor_location>(dt);
            return lstasset;
        }

        public List<lannedor_location> LocationROWiseBANKList(string Code, string branchCode)
        {
            string query = "";
            // Both codes are bound as parameters to the listing procedure.
            query = "exec USP_Location_RO_Wise_BANK_Listing @Code,@branchCode";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Code", Code), new SqlParameter("@branchCode", branchCode));
            List<lannedor_location> lstasset = DataRowToObject.CreateListFromTable<lannedor_location>(dt);
            return lstasset;
        }

        public string getAccountDesc(string ATableName, string Code)
        {
            string query = "",AccDesc="";
            // QuoteIdentifier wraps the table name in brackets and doubles any closing bracket, so
            // ATableName is read only as a name. An unknown code leaves no row, and Rows[0]
            // throws.
            query = "select accdesc from " + new SqlCommandBuilder().QuoteIdentifier(ATableName) + "  with(NOLOCK) where acccode=@Code";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Code", Code));
            AccDesc = dt.Rows[0]["AccDesc"].ToString();
            if (AccDesc == null) AccDesc = "";
            return AccDesc;
        }

        public DataTable gettranjaction(string transTable, string Bankcode, string Fromdate)
        {
            // Sums credit and debit for the bank account before Fromdate, leaving out cancelled
            // vouchers. Style 106 text comparison drops times, so entries on Fromdate itself are
            // excluded.
            string query = "Select isNull(sum(Credit),0.00) as Credit,isNull(sum(Debit),0.00) as Debit from " + new SqlCommandBuilder().QuoteIdentifier(transTable) + "  With(NOLOCK) where   Acccode= @Bankcode and Voucher_Cancel='N' and convert(varchar,transdate,106) < convert(datetime, @Fromdate ,106)";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Bankcode", Bankcode), new SqlParameter("@Fromdate", Fromdate));
            return dt;
        }

        public DataTable getopening(string openTable, string Bankcode)
        {
            // Opening balances from the given table; isNull turns an empty sum into 0.00.
            string query = "select isNull(sum(opencredit_i),0.00) as opencredit_i,isNull(sum(opendebit_i),0.00) as opendebit_i from " + new SqlCommandBuilder().QuoteIdentifier(openTable) + "   With(NOLOCK) where   acccode= @Bankcode";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Bankcode", Bankcode));
            return dt;
        }

        public DataTable getTotal_transactional(string transTable, string Bankcode, string Fromdate, string Todate)
        {
            // Same day-level comparison as gettranjaction, but inclusive of both dates, so an
            // entry late on Todate still counts.
            string query = "Select isNull(sum(Credit),0.00) as Credit,isNull(sum(Debit),0.00) as Debit from " + new SqlCommandBuilder().QuoteIdentifier(transTable) + "  With(NOLOCK) where   Acccode= @Bankcode and Voucher_Cancel='N' and convert(varchar,transdate,106) between convert(datetime, @Fromdate ,106) and convert(datetime, @Todate ,106) ";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Bankcode", Bankcode), new SqlParameter("@Fromdate", Fromdate), new SqlParameter("@Todate", Todate));
            return dt;
        }

        public List<lannedor_acctrans_Model> GetAccountTranCreaditList(string transTable, string Bankcode, string Fromdate, string Todate, string TranType, string ChequeNo, string compayCode)
        {
            // Credit and debit listings share this procedure and differ only in the fixed fifth
            // argument.
            string query = "exec USP_Bank_Reconsilation_Module @Bankcode,@Fromdate,@Todate,@transTable,'Credit',@TranType,@ChequeNo,@compayCode";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Bankcode", Bankcode), new SqlParameter("@Fromdate", Fromdate), new SqlParameter("@Todate", Todate), new SqlParameter("@transTable", transTable),
                new SqlParameter("@TranType", TranType), new SqlParameter("@ChequeNo", ChequeNo), new SqlParameter("@compayCode", compayCode));
            List<lannedor_acctrans_Model> lstasset = DataRowToObject.CreateListFromTable<lannedor_acctrans_Model>(dt);
            return lstasset;
        }

        public List<lannedor_acctrans_Model> GetAccountTranDebitList(string transTable, string Bankcode, string Fromdate, string Todate, string TranType, string ChequeNo, string compayCode)
        {
            // Fixed 'Debit' in the fifth position; otherwise identical to
            // GetAccountTranCreaditList.
            string query = "exec USP_Bank_Reconsilation_Module @Bankcode,@Fromdate,@Todate,@transTable,'Debit',@TranType,@ChequeNo,@compayCode";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Bankcode", Bankcode), new SqlParameter("@Fromdate", Fromdate), new SqlParameter("@Todate", Todate), new SqlParameter("@transTable", transTable),
                new SqlParameter("@TranType", TranType), new SqlParameter("@ChequeNo", ChequeNo), new SqlParameter("@compayCode", compayCode));
            List<lannedor_acctrans_Model> lstasset = DataRowToObject.CreateListFromTable<lannedor_acctrans_Model>(dt);
            return lstasset;
        }

        public DataTable UpdateBankReModule(string transTable, string clearDate, string commet, decimal srno, string chkno, string chqdate, string ChqIssueddate)
        {
            // Updates exactly the rows with the given srno in the quoted transaction table.
            string query = "Update " + new SqlCommandBuilder().QuoteIdentifier(transTable) + " set chqcleardate=@clearDate,Comment=@commet,ChqIssueddate=@ChqIssueddate where  srno=@srno";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@clearDate", clearDate), new SqlParameter("@commet", commet), new SqlParameter("@ChqIssueddate", ChqIssueddate), new SqlParameter("@srno", srno));
            return dt;
        }

        public DataTable UpdateBankReModule_06_07(string clearDate, string commet, string chkno, string chqdate, string ChqIssueddate)
        {
            // The table name is fixed, and only rows on bank accounts (acccategory 'BANK') with
            // the cheque number and date are changed.
            string query = "Update lannedor_acctrans_06_07 set chqcleardate=@clearDate,Comment=@commet ,ChqIssueddate=@ChqIssueddate where    Chqno=@chkno and convert(datetime,chqdate,106)=convert(varchar,@chqdate,106) and acccode in (select acccode from lannedor_acctinfo where acccategory='BANK')";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@clearDate", clearDate), new SqlParameter("@commet", commet), new SqlParameter("@ChqIssueddate", ChqIssueddate), new SqlParameter("@chkno", chkno), new SqlParameter("@chqdate", chqdate));
            return dt;
        }

        public DataTable UpdateBankReModule_det(string chkno, string chqdate)
        {
            // Marks every cheque-detail row with that number and date as cleared.
            string query = "Update lannedor_chq_det set chq_clear='Y'  where  Chqno=@chkno and convert(datetime,chqdt,106)=convert(varchar,@chqdate,106)";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@chkno", chkno), new SqlParameter("@chqdate", chqdate));
            return dt;
        }

        #endregion

        #region TDS Acknowledgement

        public List<lannedor_acctrans_TDS_Model> GetTDSReconlicationList(string VR, string MR, string Fromdate, string Todate, string CustNo)
        {
            // Five filters for the TDS acknowledgement listing, bound by name.
            string query = "exec USP_TDS_RECO_ACKNOWLEDGEMENT @Fromdate,@Todate,@VR,@MR,@CustNo";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Fromdate", Fromdate), new SqlParameter("@Todate", Todate), new SqlParameter("@VR", VR),
                new SqlParameter("@MR", MR), new SqlParameter("@CustNo", CustNo));
            List<lannedor_acctrans_TDS_Model> lstasset = DataRowToObject.CreateListFromTable<lannedor_acctrans_TDS_Model>(dt);
            return lstasset;
        }

        public DataTable AddTDSReclocation(string FileName, string ReceiveDate, string SRNO)
        {
            // Sets the received flag to 'Y' and records the file name and date on one TDS header
            // row.
            string query = "UPDATE LANNEDOR_TDS_HDR SET FORM16_RCV_STATUS='Y',FORM16_RCV_COPYNM=@FileName,FORM16_RCV_DT=@ReceiveDate WHERE Srno=@SRNO";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@FileName", FileName), new SqlParameter("@ReceiveDate", ReceiveDate), new SqlParameter("@SRNO", SRNO));
            return dt;
        }
        #endregion

        #region Octroi Finalization
        public List<OctroiFinalizationBill> GetOctrioFizaBillList(DateTime FromDate, DateTime ToDate, string PartyCode, string DocketNo, string FinYear, string hidType, string RO, string LO, string BillType)
        {
            // hidType is recomputed from DocketNo, so the incoming value is ignored: any DocketNo
            // other than "" (null included) gives "1", an empty string gives "0".
            if(DocketNo!="")
            {
                hidType = "1";
            }
            else
            {
                hidType = "0";
            }


            string query = "EXEC USP_OCTROI_BILL_FOR_FINALIZATION_NewPortal 'Octroi',@FromDate,@ToDate" +
                ",@PartyCode,@DocketNo,@FinYear,@hidType,@RO,@LO,@BillType";
            // Dates pass through GF.FormateDate before binding; the first argument is the fixed
            // literal 'Octroi'.
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@FromDate", GF.FormateDate(FromDate)), new SqlParameter("@ToDate", GF.FormateDate(ToDate)),
                new SqlParameter("@PartyCode", PartyCode), new SqlParameter("@DocketNo", DocketNo), new SqlParameter("@FinYear", FinYear), new SqlParameter("@hidType", hidType),
                new SqlParameter("@RO", RO), new SqlParameter("@LO", LO), new SqlParameter("@BillType", BillType));
            List<OctroiFinalizationBill> lstasset = DataRowToObject.CreateListFromTable<OctroiFinalizationBill>(dt);
            return lstasset;
        }

        /// <summary>
        /// BillType "1" finalises the bill here, and any other type goes through
        /// USP_Octroi_Bill_Finalized. An already-finalised type-1 bill returns the empty table
        /// named "Table".
        /// </summary>
        public DataTable AddOctroiBill(string BillType, string OctroiBill, string Finyear)
        {
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable("Table");
            string query = "";
            string Finalized = "";
            if (BillType == "1")
            {
                string Query = "SELECT ISNULL(finalized,'N') as Finalized FROM lannedor_BILLMST WHERE BillNo=@OctroiBill";                
                dt = GF.GetDataTableFromSP(Query, new SqlParameter("@OctroiBill", OctroiBill));
                // A bill number with no row leaves dt empty, and Rows[0] throws.
                Finalized = dt.Rows[0]["finalized"].ToString();
                if (Finalized == "N")
                {
                    // The update and the posting procedure go together in one batch, so both run
                    // in a single round trip with the same two parameters.
                    query = "UPDATE dbo.lannedor_BILLMST WITH(ROWLOCK) SET finalized ='Y'";
                    query = query + " WHERE BillNo=@OctroiBill;";
                    query = query + " exec usp_octroibill_transaction '1',@OctroiBill,@Finyear,'06','E'";
                    dt1 = GF.GetDataTableFromSP(query, new SqlParameter("@OctroiBill", OctroiBill), new SqlParameter("@Finyear", Finyear));
                }
            }
            else
            {
                string query1 = "exec USP_Octroi_Bill_Finalized @OctroiBill,@Finyear";
                SqlParameter[] parameters = { new SqlParameter("@OctroiBill", OctroiBill), new SqlParameter("@Finyear", Finyear) };
                int id = GF.SaveRequestServices(query1.Replace("'", "''"), "Octroi_Bill_Finalized", "", "", parameters);
                dt1 = GF.GetDataTableFromSP(query1, parameters);
            }
            return dt1;
        }
        #endregion

        #region Tracking Report

        /// <summary>
        /// Returns the report name from the procedure, or "DKT_Summary_TAB" when the call throws.
        /// </summary>
        public string Tracking_Report_Name(string Type)
        {
            string query = "exec Tracking_Report_Name @Type";
            string Value;
            try
            {                
                Value = Convert.ToString(GF.executeScalerQuery(query, new SqlParameter("@Type", Type)));
            }
            catch (Exception)
            {
                Value = "DKT_Summary_TAB";
            }
            return Value;
        }

        #endregion

        #region PDC Edit

        public List<lannedor_pdchdr> GetPRSData(string PRSNo,string TYP)
        {
            string query = "";
            // "PRS" and "DRS" run the same query; any other TYP leaves the query empty. CONVERT
            // style 6 gives "dd mon yy".
            if (TYP == "PRS")
            {
                query = "SELECT PDCNO,PDCTY,CONVERT(varchar,PDCDT,6) AS PRSDate,Manualpdcno FROM lannedor_pdchdr WHERE PDCNO=@PRSNo";
            }
            else if (TYP == "DRS")
            {
                query = "SELECT PDCNO,PDCTY,CONVERT(varchar,PDCDT,6) AS PRSDate,Manualpdcno FROM lannedor_pdchdr WHERE PDCNO=@PRSNo";
            }
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@PRSNo", PRSNo));
            List<lannedor_pdchdr> lstwebx_pdchdr = DataRowToObject.CreateListFromTable<lannedor_pdchdr>(dt);
            return lstwebx_pdchdr;
        }

        #endregion

        #region Document Cancellation
        public DataTable GetServiceTaxRate()
        {
            string query = "SELECT TOP 1 ISNULL(svctax_rate,0) AS servicetaxrate,ISNULL(edu_cess_rate,0) AS educessrate,ISNULL(hedu_cess_rate,0) AS heducessrate FROM lannedor_chargemst ";
            // The date is the web server's current date embedded as literal text, not a parameter.
            query += " WHERE '" + System.DateTime.Now.ToString("dd MMM yyyy") + "' BETWEEN startdate AND enddate";
            DataTable dt = GF.GetDataTableFromSP(query);
            return dt;
        }
        #endregion

        #region Chequeno duplicate check
        public DataTable Duplicate_ChqNO(string Chqno, string ChqDate)
        {
            DataTable Dt = new DataTable();
            // Same duplicate-check procedure as GetChequeNoDuplicateorNot, with the cheque date
            // bound as text.
            string query = "EXEC LANNEDOR_Chq_Duplicate_Check @Chqno,@ChqDate";
            Dt = GF.GetDataTableFromSP(query, new SqlParameter("@Chqno", Chqno), new SqlParameter("@ChqDate", ChqDate));
            return Dt;
        }
        #endregion

        #region DR/VR Halt Entry
        public DataTable DR_VR_Trn_Halt(string Brcd, string Trn_date, string FIN_Start, string fin_year, string Netamt)
        {
            DataTable Dt = new DataTable();
            // Same procedure as GetDR_VR_Trn_Halt, but the transaction date comes from the caller
            // instead of the current date.
            string query = "exec LANNEDOR_DR_VR_Trn_Halt @Brcd,@Trn_date,@FIN_Start,@fin_year,@Netamt";
            Dt = GF.GetDataTableFromSP(query, new SqlParameter("@Brcd", Brcd), new SqlParameter("@Trn_date", Trn_date), new SqlParameter("@FIN_Start", FIN_Start),
                new SqlParameter("@fin_year", fin_year), new SqlParameter("@Netamt", Netamt));
            return Dt;
        }
        #endregion

        #region Customer Type
        public List<lannedor_CUSTHDR> GetCustmer_Type(string CUSTCD, string CUSTType)
        {
            // CUSTType goes first in the procedure call, the reverse of the method's argument
            // order.
            string query = "exec USP_GetName @CUSTType,@CUSTCD ";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@CUSTType", CUSTType), new SqlParameter("@CUSTCD", CUSTCD));
            List<lannedor_CUSTHDR> lstCusthdr = DataRowToObject.CreateListFromTable<lannedor_CUSTHDR>(dt);
            return lstCusthdr;
        }
        public List<lannedor_CUSTHDR> GetCustmer(string CUSTCD)
        {
            // Every column of the customer header, for one code.
            string query = "select * from lannedor_CUSTHDR where CUSTCD=@CUSTCD ";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@CUSTCD", CUSTCD));
            List<lannedor_CUSTHDR> lstCusthdr = DataRowToObject.CreateListFromTable<lannedor_CUSTHDR>(dt);
            return lstCusthdr;
        }
        #endregion

        #region Manual Vouchers Modules Rules
        /// <summary>
        /// Returns "Y" or "N" for a named Manual Vouchers rule, defaulting to "N". Each key runs a
        /// count, then reads RULE_Y_N only if a row exists, so ExecuteScalar never returns null
        /// there. A DBNull RULE_Y_N becomes "". An unknown key gives "N", and a null Ruletype
        /// throws.
        /// </summary>
        public string ManualVouchersRule(string Ruletype)
        {
            double intcount = 0;
            string query = "", RetValue = "N";
            if (Ruletype.CompareTo("RoundOff") == 0)
            {

                query = "select count(*) FROM lannedor_modules_rules where Module_Name='Manual Vouchers' and RULE_DESC='Decimal Values Y/N'";
                intcount = Convert.ToDouble(SqlHelper.ExecuteScalar(Connstr, CommandType.Text, query));
                if (intcount > 0)
                {
                    query = "select RULE_Y_N FROM lannedor_modules_rules where Module_Name='Manual Vouchers' and RULE_DESC='Decimal Values Y/N'";
                    RetValue = SqlHelper.ExecuteScalar(Connstr, CommandType.Text, query).ToString();
                }
            }
            if (Ruletype.CompareTo("EditableServiceTax") == 0)
            {

                query = "select count(*) FROM lannedor_modules_rules where Module_Name='Manual Vouchers' and RULE_DESC='Editable ServiceTax Rate Y/N'";
                intcount = Convert.ToDouble(SqlHelper.ExecuteScalar(Connstr, CommandType.Text, query));
                if (intcount > 0)
                {
                    query = "select RULE_Y_N FROM lannedor_modules_rules where Module_Name='Manual Vouchers' and RULE_DESC='Editable ServiceTax Rate Y/N'";
                    RetValue = SqlHelper.ExecuteScalar(Connstr, CommandType.Text, query).ToString();
                }
            }
            if (Ruletype.CompareTo("CompanyDropDown") == 0)
            {

                query = "SELECT count(*) FROM LANNEDOR_MODULES_RULES WHERE Module_Name='Manual Vouchers' and RULE_DESC='Company Drop Down Y/N'";
                intcount = Convert.ToDouble(SqlHelper.ExecuteScalar(Connstr, CommandType.Text, query));
                if (intcount > 0)
                {
                    query = "SELECT RULE_Y_N FROM LANNEDOR_MODULES_RULES WHERE Module_Name='Manual Vouchers' and RULE_DESC='Company Drop Down Y/N'";
                    RetValue = SqlHelper.ExecuteScalar(Connstr, CommandType.Text, query).ToString();
                }
            }
            if (Ruletype.CompareTo("RowwiseSvcTax") == 0)
            {

                query = "SELECT count(*) FROM LANNEDOR_MODULES_RULES WHERE Module_Name='Manual Vouchers' and RULE_DESC='Ledger Wise Service Tax Y/N'";
                intcount = Convert.ToDouble(SqlHelper.ExecuteScalar(Connstr, CommandType.Text, query));
                if (intcount > 0)
                {
                    query = "SELECT RULE_Y_N FROM LANNEDOR_MODULES_RULES WHERE Module_Name='Manual Vouchers' and RULE_DESC='Ledger Wise Service Tax Y/N'";
                    RetValue = SqlHelper.ExecuteScalar(Connstr, CommandType.Text, query).ToString();
                }
            }

            if (Ruletype.CompareTo("Transwiserule") == 0)
            {

                query = "SELECT count(*) FROM LANNEDOR_MODULES_RULES WHERE Module_Name='Manual Vouchers' and RULE_DESC='Transaction Wise Account Category Y/N'";
                intcount = Convert.ToDouble(SqlHelper.ExecuteScalar(Connstr, CommandType.Text, query));
                if (intcount > 0)
                {
                    query = "SELECT RULE_Y_N FROM LANNEDOR_MODULES_RULES WHERE Module_Name='Manual Vouchers' and RULE_DESC='Transaction Wise Account Category Y/N'";
                    RetValue = SqlHelper.ExecuteScalar(Connstr, CommandType.Text, query).ToString();
                }
            }

            if (Ruletype.CompareTo("CostCenterRule") == 0)
            {

                query = "SELECT count(*) FROM LANNEDOR_MODULES_RULES WHERE Module_Name='Manual Vouchers' and RULE_DESC='Cost Center Wise Accounting'";
                intcount = Convert.ToDouble(SqlHelper.ExecuteScalar(Connstr, CommandType.Text, query));
                if (intcount > 0)
                {
                    query = "SELECT RULE_Y_N FROM LANNEDOR_MODULES_RULES WHERE Module_Name='Manual Vouchers' and RULE_DESC='Cost Center Wise Accounting'";
                    RetValue = SqlHelper.ExecuteScalar(Connstr, CommandType.Text, query).ToString();
                }
            }
            return RetValue;
        }
        #endregion

        #region Manual Voucher Entry

        public DataTable FindOutSystemAccountCode(string CompanyCode, string BranchCode)
        {
            BranchCode = "HQTR";
            double ColunmCount = 0;
            string RetValue = "N", query="";
            // The rule is read in two steps, a count and then the value; with no rule row,
            // RetValue stays "N".
            ColunmCount = Convert.ToDouble(SqlHelper.ExecuteScalar(Connstr, CommandType.Text, "select count(*) from lannedor_modules_rules where Module_Name='Account Master' and RULE_DESC='Set Branch Code For Account Head'"));

            if (ColunmCount > 0)
            {
                RetValue = SqlHelper.ExecuteScalar(Connstr, CommandType.Text, "select RULE_Y_N from lannedor_modules_rules where Module_Name='Account Master' and RULE_DESC='Set Branch Code For Account Head'").ToString();
            }
            // When the rule is "Y", the account must also have brcd equal to 'All' (LIKE without
            // wildcards) or contain the branch code as a substring.
            if (RetValue.ToString() == "Y")
            {

                query = "select Acccode,Accdesc from lannedor_acctinfo where Activeflag='Y' and Acccode=@CompanyCode and (brcd like 'All' or PATINDEx ('%" + BranchCode.ToString() + "%',brcd)>0)";     
            }
            else
            {
                query = "select Acccode,Accdesc from lannedor_acctinfo WITH(NOLOCK) where Activeflag='Y' AND Acccode=@CompanyCode";                
            }
            // CompanyCode is matched against Acccode, with null replaced by "". The first result
            // table is returned.
            DataTable dt = SqlHelper.ExecuteDataset(Connstr, CommandType.Text, query, new SqlParameter("@CompanyCode", (object)CompanyCode ?? "")).Tables[0];
            return dt;
        }

        public bool CheckLocation(string LocCode)
        {
            double CheckLoc = 0;
            string query = "Select Count(*) from lannedor_location where LocCode=@LocCode";
            // True when at least one location row has that code; a null code becomes "".
            CheckLoc = Convert.ToDouble(SqlHelper.ExecuteScalar(Connstr, CommandType.Text, query, new SqlParameter("@LocCode", (object)LocCode ?? "")));
            if (CheckLoc > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Posts voucher and GST detail XML and returns the first cell of the first result row; an
        /// empty result throws and is rethrown.
        /// </summary>
        public string InsertVoucherDetails(string Xml_Acccode_Details, string Xml_Other_Details, string xmlDocGSTCha, SqlTransaction trans)
        {
            string retval = "";string query = "";
            try
            {
                query = "exec usp_Generate_ManualAccountDetail_Ver4GST @Xml_Acccode_Details,@Xml_Other_Details,@xmlDocGSTCha";
                SqlParameter[] parameters = { new SqlParameter("@Xml_Acccode_Details", Xml_Acccode_Details), new SqlParameter("@Xml_Other_Details", Xml_Other_Details),
                    new SqlParameter("@xmlDocGSTCha", xmlDocGSTCha) };
                int id = GF.SaveRequestServices(query.Replace("'", "''"), "InsertVoucherDetails","","", parameters);
                retval = GF.GetDataTableFromSP(query, parameters).Rows[0][0].ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retval;
        }

        public double VoucherDiff(string Voucherno, string Fin_Year, SqlTransaction trans)
        {
            string query = "select sum(debit) - sum(credit) as Differance from " + new SqlCommandBuilder().QuoteIdentifier("lannedor_acctrans_" + Fin_Year) + " where voucher_cancel='N' and voucherno=@Voucherno";
            double Value = 0;
            try
            {
                Value = Convert.ToDouble(SqlHelper.ExecuteScalar(trans, CommandType.Text, query, new SqlParameter("@Voucherno", (object)Voucherno ?? "")));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Value;
        }

        public bool UpdateVendorBillScanDetail(string FileName, string Voucherno, SqlTransaction trans)
        {
            // Runs on the caller's transaction and stamps the scan file name with the database's
            // current date. The method returns true whenever no exception occurs, even if no row
            // matched.
            string query = "UPDATE LANNEDOR_VOUCHERTRANS_ARCH SET VEN_INV_FILE=@FileName,VEN_INVDT=GETDATE() WHERE VOUCHERNO=@Voucherno";
            try
            {
                SqlHelper.ExecuteNonQuery(trans, CommandType.Text, query,
                    new SqlParameter("@FileName", (object)FileName ?? ""), new SqlParameter("@Voucherno", (object)Voucherno ?? ""));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        public string NextVoucherno(string loccode, string finyear)
        {
            string Value = "";
            using (SqlConnection _cnnCC = new SqlConnection(Connstr))
            {
                _cnnCC.Open();
                string sqlCmd = "usp_next_VoucherNo_Wo_Output";
                SqlCommand cmdwebx_fa_val = new SqlCommand(sqlCmd, _cnnCC);
                cmdwebx_fa_val.CommandType = CommandType.StoredProcedure;
                cmdwebx_fa_val.Parameters.Add("@brcd", SqlDbType.VarChar).Value = loccode.Trim();
                cmdwebx_fa_val.Parameters.Add("@finyear", SqlDbType.VarChar).Value = finyear.Trim();
                cmdwebx_fa_val.Parameters.Add("@NextVoucherNo", SqlDbType.VarChar).Value = "";
                SqlDataReader dr_lannedor_location_check = null;
                dr_lannedor_location_check = cmdwebx_fa_val.ExecuteReader();
                while (dr_lannedor_location_check.Read())
                {
                    Value = Convert.ToString(dr_lannedor_location_check[0]);
                }
                dr_lannedor_location_check.Close();
                _cnnCC.Close();
            }
            if (Value == null) Value = "";
            return Value;
        }

        #endregion

        #region Customer/Produce/Route/Vehicle/Driver Search
        public List<lannedor_CUSTHDR> GetCustomerListFromSearch_BranchWise(string Serach,string Location)
        {
            // Customer search limited to a location, with the same fixed '1' argument.
            string query = "exec USP_GetCustomer_BranchWise_List @Serach,'1',@Location";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Serach", Serach), new SqlParameter("@Location", Location));
            List<lannedor_CUSTHDR> lstasset = DataRowToObject.CreateListFromTable<lannedor_CUSTHDR>(dt);
            return lstasset;
        }
        public List<lannedor_CUSTHDR> GetCustomerUserVehicleDriverListFromSearch_BranchWise(string Serach, string Type, string Location)
        {
            // Branch-limited form of GetCustomerUserVehicleDriverListFromSearch.
            string query = "exec USP_GetEmployeeUserDriverVehicleList_New_Portal_BranchWise @Serach,'1',@Type,@Location";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Serach", Serach), new SqlParameter("@Type", Type), new SqlParameter("@Location", Location));
            List<lannedor_CUSTHDR> lstasset = DataRowToObject.CreateListFromTable<lannedor_CUSTHDR>(dt);
            return lstasset;
        }

        /// <summary>
        /// Returns "Done" when the eligibility procedure runs without an exception, and the
        /// exception message otherwise; the result table is not inspected.
        /// </summary>
        public string CheckEditDocketAvilable(string XMLDocket)
        {
            string retval = "Done";            
            try
            {
                DataTable dt = new DataTable();
                string XMLDocketCANCEL = "<root></root>";
                string query = "EXEC USP_DOCKET_EDIT_ELIGIBLE @XMLDocket,'" + XMLDocketCANCEL + "'";
                dt = GF.GetDataTableFromSP(query, new SqlParameter("@XMLDocket", XMLDocket));
                retval = "Done";
                return retval;
            }
            catch (Exception ex)
            {
                retval = ex.Message;
                return retval;
            }
        }

        public List<OBLELIN.Models.LanneDor_Master_Docket> Get_master_docket(string dockno)
        {
            string selMasterQuery;
            // Pulls the docket's master columns under the aliases the docket model expects.
            selMasterQuery = "SELECT dockdt as DOCKDT,dockno as DOCKNO,convert(varchar,dockdt,103) as ddmmyydockdt,party_name,";
            selMasterQuery += " party_code as PARTY_CODE,bacode,paybas as PAYBAS,orgncd AS ORGNCD,reassign_destcd AS DESTCD,company_code,";
            selMasterQuery += " party_as,stax_exmpt_yn,doctype as DOCTYP,insuyn AS risktype,editinfo,";
            selMasterQuery += "trn_mod AS TRN_MOD,LTRIM(RTRIM(service_class)) AS Service_Class,ftl_types AS ftltype,";
            selMasterQuery += "LTRIM(RTRIM(pickup_dely)) AS Pickup_Dely,from_loc AS from_loc,to_loc AS to_loc,pkgsty AS PKGSTY,";
            selMasterQuery += "prodcd AS PRODCD,spl_svc_req,cft_yn AS flagvolumetric,cod_dod AS flagcoddod,";
            selMasterQuery += "diplomat AS flagoda,localcn_yn AS flaglocal,loadtype,LTRIM(RTRIM(businesstype)) AS businesstype,dacc_yn AS flagdacc,";
            selMasterQuery += "permit_yn AS flagpermit,multipickup_yn AS flagmultipickup,industry,";
            selMasterQuery += "sourcedockno,multidelivery_yn AS flagmultidelivery,hday_appl_yn AS flaghdayadded,chrgwt as CHRGWT,ACTUWT,PKGSNO,fincmplbr,cdeldt as CDELDT,csgeaddr as CSGEADDR,CSGECD,CSGENM,CSGECity,CSGEPinCode,csgemobile,";
            selMasterQuery += "CSGNCD,CSGNNM,CSGNADDR,CSGNCity,CSGNPinCode,csgnmobile,";
            selMasterQuery += "insupl,insupldt,tot_modvat,tot_covers,ctr_no,privatemark,tpnumber";
            // Only rows whose docksf is '.' are returned.
            selMasterQuery = selMasterQuery + " FROM lannedor_master_docket a WHERE dockno=@dockno AND docksf='.'";
            DataTable dt = GF.GetDataTableFromSP(selMasterQuery, new SqlParameter("@dockno", dockno));
            List<OBLELIN.Models.LanneDor_Master_Docket> lstcyg_docket = DataRowToObject.CreateListFromTable<OBLELIN.Models.LanneDor_Master_Docket>(dt);
            return lstcyg_docket;
        }

        public List<OBLELIN.Models.LanneDor_Master_Docket_Invoice> GetDocketInvoice(string dockno)
        {
            string selInvDet;
            // CONVERT to NUMERIC(12) rounds declared value, packages and weight to whole numbers,
            // so a declval of 1234.56 comes back as 1235.
            selInvDet = "SELECT srno,invno as INVNO,invdt AS INVDT,CONVERT(NUMERIC(12),declval) AS DECLVAL,";
            selInvDet += "CONVERT(NUMERIC(12),pkgsno) AS PKGSNO,CONVERT(NUMERIC(12),actuwt) AS ACTUWT,vol_l as VOL_L,";
            selInvDet = selInvDet + "vol_b as VOL_B,vol_h as VOL_H,tot_cft as vol_cft,Part_No FROM lannedor_master_docket_invoice WHERE dockno=@dockno";
            DataTable dt = GF.GetDataTableFromSP(selInvDet, new SqlParameter("@dockno", dockno));
            List<OBLELIN.Models.LanneDor_Master_Docket_Invoice> lstcyg_dockInvoice = DataRowToObject.CreateListFromTable<OBLELIN.Models.LanneDor_Master_Docket_Invoice>(dt);
            return lstcyg_dockInvoice;
        }

        public List<OBLELIN.Models.LanneDor_Master_Docket_Charges> GetFinEditStep4(string dockno)
        {
            string selectquerycharges;
            // The leading empty columns (edd, billedat, staxregno, stax_paidby, codamt) exist so
            // the table has slots to be filled from the master docket below.
            selectquerycharges = "SELECT edd='',billedat='',staxregno='',stax_paidby='',codamt=0,FOV as FOVCalculated,KKCessRate as KKCRate,ISNULL(KKCess,0) as KKCAmount,* FROM lannedor_master_docket_charges";
            selectquerycharges = selectquerycharges + " WHERE dockno=@dockno";
            DataTable dtcharges =GF.GetDataTableFromSP(selectquerycharges, new SqlParameter("@dockno", dockno));

            selectquerycharges = "SELECT CONVERT(VARCHAR,cdeldt,103) AS edd,fincmplbr AS billedat,stax_regno AS staxregno,stax_paidby,";
            selectquerycharges = selectquerycharges + "codamt FROM lannedor_master_docket WHERE dockno=@dockno AND docksf='.'";            
            // Both queries must return a row; otherwise Rows[0] throws.
            DataRow dtrcharges = GF.GetDataTableFromSP(selectquerycharges, new SqlParameter("@dockno", dockno)).Rows[0];

            // Only the first charges row receives the master-docket values.
            dtcharges.Rows[0]["codamt"] = dtrcharges["codamt"].ToString();
            dtcharges.Rows[0]["edd"] = dtrcharges["edd"].ToString();
            dtcharges.Rows[0]["billedat"] = dtrcharges["billedat"].ToString();
            dtcharges.Rows[0]["staxregno"] = dtrcharges["staxregno"].ToString();
            dtcharges.Rows[0]["stax_paidby"] = dtrcharges["stax_paidby"].ToString();
            List<OBLELIN.Models.LanneDor_Master_Docket_Charges> lstcyg_dockCharge = DataRowToObject.CreateListFromTable<OBLELIN.Models.LanneDor_Master_Docket_Charges>(dtcharges);
            return lstcyg_dockCharge;
        }

        /// <summary>
        /// Same merge as GetFinEditStep4, but on tables the caller has already loaded. DT1 is
        /// changed in place, and both tables need at least one row.
        /// </summary>
        public List<OBLELIN.Models.LanneDor_Master_Docket_Charges> GetFinEditStep4DataTable(DataTable DT1, DataTable DT2)
        {            
            DataTable dtcharges = DT1;
            DataRow dtrcharges = DT2.Rows[0];

            dtcharges.Rows[0]["codamt"] = dtrcharges["codamt"].ToString();
            dtcharges.Rows[0]["edd"] = dtrcharges["edd"].ToString();
            dtcharges.Rows[0]["billedat"] = dtrcharges["billedat"].ToString();
            dtcharges.Rows[0]["staxregno"] = dtrcharges["staxregno"].ToString();
            dtcharges.Rows[0]["stax_paidby"] = dtrcharges["stax_paidby"].ToString();
            List<OBLELIN.Models.LanneDor_Master_Docket_Charges> lstcyg_dockCharge = DataRowToObject.CreateListFromTable<OBLELIN.Models.LanneDor_Master_Docket_Charges>(dtcharges);
            return lstcyg_dockCharge;
        }


        #endregion

        #region Fin Edit (FIN_DATA)  

        public List<lannedor_THC_SUMMARY> GetTHCEditList(string FromDate, string ToDate, string THCNo, string FinYear, string Type)
        {
            // THC edit listing; all five filters are strings.
            string query = "EXEC USP_THC_Financial_Edit_Data @FromDate,@ToDate,@THCNo,@FinYear,@Type";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@FromDate", FromDate), new SqlParameter("@ToDate", ToDate), new SqlParameter("@THCNo", THCNo),
                new SqlParameter("@FinYear", FinYear), new SqlParameter("@Type", Type));
            List<lannedor_THC_SUMMARY> lstThcSummary = DataRowToObject.CreateListFromTable<lannedor_THC_SUMMARY>(dt);
            return lstThcSummary;
        }

        public List<lannedor_THC_SUMMARY> GetPDCEditList(string FromDate, string ToDate, string THCNo, string FinYear, string Type, string BaseLocationCode)
        {
            // Adds the base location to the PDC listing filters.
            string query = "EXEC USP_PDC_Financial_Edit_Data_NewPortal @FromDate,@ToDate,@THCNo,@FinYear,@Type,@BaseLocationCode";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@FromDate", FromDate), new SqlParameter("@ToDate", ToDate), new SqlParameter("@THCNo", THCNo),
                new SqlParameter("@FinYear", FinYear), new SqlParameter("@Type", Type), new SqlParameter("@BaseLocationCode", BaseLocationCode));
            List<lannedor_THC_SUMMARY> lstThcSummary = DataRowToObject.CreateListFromTable<lannedor_THC_SUMMARY>(dt);
            return lstThcSummary;
        }

        public List<lannedor_THC_SUMMARY> GetTHCEditDetail(string THCNo)
        {
            // CONTTYP_Name becomes "code : description" from the VCTYP master, or '' when no entry
            // matches.
            string query = "select thcno as THCNO,pcamt,ADVAMT,fincmplbr,balamtbrcd,FinStatus,routecd,Isnull(Financial_Edit,'') AS Financial_Edit,CONTTYP,CONTTYP_Name =Isnull((select CodeId+' : '+CodeDesc ";
            query = query + " from Lannedor_Master_General where CodeType='VCTYP' and CodeID=CONTTYP),'') from lannedor_THC_SUMMARY where thcno=@THCNo";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@THCNo", THCNo));
            List<lannedor_THC_SUMMARY> lstThcSummary = DataRowToObject.CreateListFromTable<lannedor_THC_SUMMARY>(dt);
            return lstThcSummary;
        }

        public List<lannedor_THC_SUMMARY> GetPDCEditDetail(string THCNo)
        {
            // Amounts default to 0 through ISNULL, and PDC fields are aliased onto the THC summary
            // type so both edit screens share lannedor_THC_SUMMARY.
            string query = "Select PDCNo as THCNO,fincmplbr,balamtbrcd,isnull(PDC_AMT,0) as pcamt,ISNULL(ADVAMT,0) as ADVAMT,isnull(BALAMT,0) as BALAMT,FinStatus,Isnull(Financial_Edit,'') AS Financial_Edit,";
            query += " CONTTYP,CONTTYP_Name =Isnull((select CodeId+' : '+CodeDesc from Lannedor_Master_General where CodeType='VCTYP' and CodeID=CONTTYP),''),vehno ";
            query = query + " from lannedor_PDCHDR where pdcno=@THCNo";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@THCNo", THCNo));
            List<lannedor_THC_SUMMARY> lstThcSummary = DataRowToObject.CreateListFromTable<lannedor_THC_SUMMARY>(dt);
            return lstThcSummary;
        }

        /// <summary>
        /// Returns the amount as text, "0.00" when the route has no row; GetStandardContract
        /// returns the same value as a decimal.
        /// </summary>
        public string StandardContractAmount(string RouteCode)
        {
            string C = "0.00";
            string Query;
            Query = "select top 1 STDAMT=isnull(std_contamt,0.00) from lannedor_rutmas With(NOLOCK) where rutcd=@RouteCode";
            DataTable dt = GF.GetDataTableFromSP(Query, new SqlParameter("@RouteCode", RouteCode));
            if (dt.Rows.Count > 0)
            {
                C = dt.Rows[0]["STDAMT"].ToString();
            }

            return C;
        }

        public List<lannedor_THC_SUMMARY> GetTHCCharge(string THCNo)
        {
            // Fixed 'GE' as the first argument, with the THC number as the second.
            string query = "EXEC LannedorNet_THC_ChargeDET_Edit 'GE',@THCNo";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@THCNo", THCNo));
            List<lannedor_THC_SUMMARY> lstThcSummary = DataRowToObject.CreateListFromTable<lannedor_THC_SUMMARY>(dt);
            return lstThcSummary;
        }

        public List<lannedor_master_charge> GetchargeCodeList()
        {
            // Same procedure as GetChargesDetails, with the charge type fixed to 'GE'.
            string query = "EXEC LannedorNet_CLList_Of_FinDet 'GE'";
            DataTable dt = GF.GetDataTableFromSP(query);
            List<lannedor_master_charge> lstThcSummary = DataRowToObject.CreateListFromTable<lannedor_master_charge>(dt);
            return lstThcSummary;
        }

        public string UpdateFINDET(string findetval, string THCNo)
        {
            // findetval is placed into the SET clause as text, so it must already be a complete
            // assignment list; only DocNo is bound as a parameter.
            string query = "UPDATE dbo.Lannedor_THC_PDC_FIN_DET SET " + findetval;
            query = query + " WHERE DocNo=@THCNo";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@THCNo", THCNo));
            return "SUCESS";
        }

        public string UpdateTHCSUMMARY(decimal Contamt, decimal Advamt, string Advamtpdat, string Balamtpdat, string HidEditedFiled, string THCNo)
        {
            // FinStatus is derived in SQL: an advance above 0 gives 'GE', and 0 or a negative
            // advance gives 'AD'. Returns the fixed string "SUCESS".
            string query = "UPDATE dbo.lannedor_THC_SUMMARY SET pcamt=@Contamt,ADVAMT=@Advamt,fincmplbr=@Advamtpdat,";
            query = query + " BalAmtBRCD=@Balamtpdat,FinStatus=(CASE WHEN @Advamt > 0 THEN 'GE' ELSE 'AD' END),Financial_Edit=@HidEditedFiled";
            query = query + " WHERE thcno=@THCNo";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Contamt", Contamt), new SqlParameter("@Advamt", Advamt), new SqlParameter("@Advamtpdat", Advamtpdat),
                new SqlParameter("@Balamtpdat", Balamtpdat), new SqlParameter("@HidEditedFiled", HidEditedFiled), new SqlParameter("@THCNo", THCNo));
            return "SUCESS";
        }

        public string UpdatePDCSUMMARY(decimal Contamt, decimal Advamt, string Advamtpdat, string Balamtpdat, string HidEditedFiled, string THCNo)
        {
            // Same FinStatus rule as UpdateTHCSUMMARY, applied to the PDC header.
            string query = "UPDATE dbo.lannedor_PDCHDR SET PDC_AMT=@Contamt,ADVAMT=@Advamt,fincmplbr=@Advamtpdat,";
            query = query + "BalAmtBRCD=@Balamtpdat, FinStatus=(CASE WHEN @Advamt > 0 THEN 'GE' ELSE 'AD' END),Financial_Edit=@HidEditedFiled";
            query = query + " WHERE PDCNo=@THCNo";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Contamt", Contamt), new SqlParameter("@Advamt", Advamt), new SqlParameter("@Advamtpdat", Advamtpdat),
                new SqlParameter("@Balamtpdat", Balamtpdat), new SqlParameter("@HidEditedFiled", HidEditedFiled), new SqlParameter("@THCNo", THCNo));
            return "SUCESS";
        }
        #endregion

        #region PRS Arrival

        public DataTable PRSArrivalList(string fromdt, string todt, string DocNo, string UnloadBy, string RateType, string BaseLocationCode)
        {
            // Six filters, with DocNo passed first in the procedure call.
            string query = "EXEC Usp_Get_PRSArrivalList @DocNo,@fromdt,@todt,@UnloadBy,@RateType,@BaseLocationCode";
            return GF.GetDataTableFromSP(query, new SqlParameter("@DocNo", DocNo), new SqlParameter("@fromdt", fromdt), new SqlParameter("@todt", todt),
                new SqlParameter("@UnloadBy", UnloadBy), new SqlParameter("@RateType", RateType), new SqlParameter("@BaseLocationCode", BaseLocationCode));
        }

        public List<PRSArrivalsDetailViewModel> GetPDCDetailsObject(string PDCNO, string RateType, string UnloadBy, string BaseLocationCode)
        {
            // PDC details for arrival, filtered by rate type, unloading party and base location.
            string query = "exec USP_GetPDC_Details @PDCNO,@RateType,@UnloadBy,@BaseLocationCode";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@PDCNO", PDCNO), new SqlParameter("@RateType", RateType), new SqlParameter("@UnloadBy", UnloadBy),
                new SqlParameter("@BaseLocationCode", BaseLocationCode));
            List<PRSArrivalsDetailViewModel> lstPRSArrivalsDetailViewModel = DataRowToObject.CreateListFromTable<PRSArrivalsDetailViewModel>(dt);
            return lstPRSArrivalsDetailViewModel;
        }

        /// <summary>
        /// Caps the loading charge, then saves and executes the PDC update, returning the full
        /// DataSet.
        /// </summary>
        public DataSet UpdatePRSArrival(string PRS_DETAILS, PRSArrivalsViewModel PRSAVM,string UserId) {
            if (PRSAVM.PAVM.UnloadBy == "A"|| PRSAVM.PAVM.UnloadBy == "XX5" || PRSAVM.PAVM.UnloadBy == "XX8")
            {
                PRSAVM.PAVM.LoadingCharge = PRSAVM.PAVM.LoadingCharge;
            }
            else
            {
                // For any UnloadBy other than "A", "XX5" or "XX8", the charge is capped at
                // MaxLimit: a charge of 1500 against a limit of 1000 becomes 1000. The cap is
                // written back onto the caller's view model.
                if (Convert.ToDecimal(PRSAVM.PAVM.LoadingCharge) > Convert.ToDecimal(PRSAVM.PAVM.MaxLimit))
                {
                    PRSAVM.PAVM.LoadingCharge = PRSAVM.PAVM.MaxLimit;
                }
            }
            string query = "exec USP_UpdatePDC_Details @PRS_DETAILS,@PDCNO,@RateType,@UnloadBy,@LoadingCharge,@Rate,@ArrivalDT,@UserId,@VendorCode_new,@VendorName_new";
            SqlParameter[] parameters = { new SqlParameter("@PRS_DETAILS", PRS_DETAILS), new SqlParameter("@PDCNO", PRSAVM.PAVM.PDCNO), new SqlParameter("@RateType", PRSAVM.PAVM.RateType),
                new SqlParameter("@UnloadBy", PRSAVM.PAVM.UnloadBy), new SqlParameter("@LoadingCharge", PRSAVM.PAVM.LoadingCharge), new SqlParameter("@Rate", PRSAVM.PAVM.Rate),
                new SqlParameter("@ArrivalDT", PRSAVM.PAVM.ArrivalDT), new SqlParameter("@UserId", UserId), new SqlParameter("@VendorCode_new", PRSAVM.PAVM.VendorCode_new),
                new SqlParameter("@VendorName_new", PRSAVM.PAVM.VendorName_new) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "UpdatePRSArrival", "", "", parameters);
            return GF.GetDataSetFromSP(query, parameters);
        }
        #endregion

        #region PO GRN GENERATION
        public List<GallaVex.ViewModels.POGRNGenerationDetails> GetPOGRNGeneration(FuelBillEntyQuery FBE, string CompanyCode)
        {
            // The sixth argument is a fixed empty literal and the last is the fixed 'PO';
            // CompanyCode.ToString() requires a non-null value.
            string query = "EXEC USP_DOCUMENT_FOR_GRN_GENERATION @FromDate,@ToDate,@RegionCode," +
                "@LocationCode,@VehicleNo,'" + "" + "',@VendorCode,@MatCat,@CompanyCode,'PO'";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@FromDate", GF.FormateDate(FBE.FromDate)), new SqlParameter("@ToDate", GF.FormateDate(FBE.ToDate)),
                new SqlParameter("@RegionCode", FBE.RegionCode), new SqlParameter("@LocationCode", FBE.LocationCode), new SqlParameter("@VehicleNo", FBE.VehicleNo),
                new SqlParameter("@VendorCode", FBE.VendorCode), new SqlParameter("@MatCat", FBE.MatCat), new SqlParameter("@CompanyCode", CompanyCode.ToString()));
            List<GallaVex.ViewModels.POGRNGenerationDetails> lstFuelBillEntry = DataRowToObject.CreateListFromTable<GallaVex.ViewModels.POGRNGenerationDetails>(dt);
            return lstFuelBillEntry;
        }

        public List<GallaVex.ViewModels.POGRNGenerationDetails> GetGRNGenerationDetails(string PONo)
        {
            // GRN detail rows for one PO number.
            string query = "EXEC USP_GENERAL_PO_LIST_FOR_GRN_Ver1 @PONo";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@PONo", PONo));
            List<GallaVex.ViewModels.POGRNGenerationDetails> lstFuelBillEntry = DataRowToObject.CreateListFromTable<GallaVex.ViewModels.POGRNGenerationDetails>(dt);
            return lstFuelBillEntry;
        }

        public string CheckTyreNowithManufacturer(string TyreNo,string MFGID)
        {
            string query = "EXEC USP_CheckTyreNowithManufacturer @TyreNo,@MFGID";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@TyreNo", TyreNo), new SqlParameter("@MFGID", MFGID));
            // Returns the first cell of the check result; an empty result throws.
            return dt.Rows[0][0].ToString();
        }
        #endregion

        #region GRN Assign/Re-Assign
        public List<GallaVex.ViewModels.POGRNGenerationDetails> GetIteamCode()
        {
            // Items with Assign 'Y', labelled as "code:name". This lookup uses
            // GF.getdatetablefromQuery rather than GetDataTableFromSP.
            string query = "select (ICode+':'+IName)As IteamName ,ICode from LANNEDOR_GRN_DET where Assign ='Y'";
            DataTable dt = GF.getdatetablefromQuery(query);
            List<GallaVex.ViewModels.POGRNGenerationDetails> lstFuelBillEntry = DataRowToObject.CreateListFromTable<GallaVex.ViewModels.POGRNGenerationDetails>(dt);
            return lstFuelBillEntry;
        }

        public List<GallaVex.ViewModels.POBillEntry> GRNGenerationReAssignList(FuelBillEntyQuery FBE)
        {
            // Reassignment listing through GF.getdatetablefromQuery, with dates formatted by
            // GF.FormateDate.
            string query = "exec Usp_GRN_GenerationReAssignList @DocumentNo,@ITEMCODE,@FromDate," +
                "@ToDate,@LocCode";
            DataTable dt = GF.getdatetablefromQuery(query, new SqlParameter("@DocumentNo", FBE.DocumentNo), new SqlParameter("@ITEMCODE", FBE.ITEMCODE),
                new SqlParameter("@FromDate", GF.FormateDate(FBE.FromDate)), new SqlParameter("@ToDate", GF.FormateDate(FBE.ToDate)), new SqlParameter("@LocCode", FBE.LocCode));
            List<GallaVex.ViewModels.POBillEntry> lstFuelBillEntry = DataRowToObject.CreateListFromTable<GallaVex.ViewModels.POBillEntry>(dt);
            return lstFuelBillEntry;
        }

        public DataTable InsertGRNGenerationReAssign(string XML1,string BaseLocationCode,string UserName,string Baseyear,string SKUID)
        {
            // Reassignment posting; the save-then-execute order matches the other write methods.
            string query = "exec Usp_Insert_GRNGenerationReAssign @XML1,@BaseLocationCode,@UserName,@Baseyear,@SKUID";
            SqlParameter[] parameters = { new SqlParameter("@XML1", XML1), new SqlParameter("@BaseLocationCode", BaseLocationCode), new SqlParameter("@UserName", UserName),
                new SqlParameter("@Baseyear", Baseyear), new SqlParameter("@SKUID", SKUID) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "InsertGRNGenerationReAssign", "", "", parameters);
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;
        }

        public List<GallaVex.ViewModels.POBillEntry> GetGRNGenerationList(FuelBillEntyQuery FBE)
        {
            // Assign listing with vehicle, vendor, date range and location filters.
            string query = "EXEC Usp_GRN_GenerationAssignList @VehicleNo, @VendorCode,  @FromDate," +
                "@ToDate,@Location";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@VehicleNo", FBE.VehicleNo), new SqlParameter("@VendorCode", FBE.VendorCode),
                new SqlParameter("@FromDate", GF.FormateDate(FBE.FromDate)), new SqlParameter("@ToDate", GF.FormateDate(FBE.ToDate)), new SqlParameter("@Location", FBE.Location));
            List<GallaVex.ViewModels.POBillEntry> lstFuelBillEntry = DataRowToObject.CreateListFromTable<GallaVex.ViewModels.POBillEntry>(dt);
            return lstFuelBillEntry;
        }

        public DataTable InsertGRNGenerationAssign(string XML1, string BaseLocationCode, string UserName, string Baseyear, string SKUID)
        {
            // Same argument set as InsertGRNGenerationReAssign, sent to the assign procedure.
            string query = "exec Usp_Insert_GRNGenerationAssign @XML1,@BaseLocationCode,@UserName,@Baseyear,@SKUID";
            SqlParameter[] parameters = { new SqlParameter("@XML1", XML1), new SqlParameter("@BaseLocationCode", BaseLocationCode), new SqlParameter("@UserName", UserName),
                new SqlParameter("@Baseyear", Baseyear), new SqlParameter("@SKUID", SKUID) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "InsertGRNGenerationAssign", "", "", parameters);
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;
        }

        public List<OBLELIN_FixAssetType> Get_GRNASSIGNREASSIGNVIEWPRINPrintListView(string DocumentNo,string FromDate,string ToDate,string TYPE)
        {
            // TYPE selects which view or print listing the procedure returns.
            string query = "exec USP_GetGRNASSIGNREASSIGNVIEWPRINT @DocumentNo,@FromDate,@ToDate,@TYPE";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@DocumentNo", DocumentNo), new SqlParameter("@FromDate", FromDate), new SqlParameter("@ToDate", ToDate),
                new SqlParameter("@TYPE", TYPE));
            List<OBLELIN_FixAssetType> lstcyg_dockassest = DataRowToObject.CreateListFromTable<OBLELIN_FixAssetType>(dt);
            return lstcyg_dockassest;
        }
        #endregion

        #region PO Advance Payment

        public DataTable GetPOAdvancData(string PONo,  string FromDate, string ToDate)
        {

            DataTable dt = new DataTable();
            // The procedure expects the dates first and the PO number last.
            string query = "EXEC USP_FixAsset_PO_AdvancePayment_List @FromDate,@ToDate,@PONo";
            dt = GF.GetDataTableFromSP(query, new SqlParameter("@FromDate", FromDate), new SqlParameter("@ToDate", ToDate), new SqlParameter("@PONo", PONo));
            return dt;

        }

        public DataTable ChecPONo(string PoNo)
        {
            // Checks one PO number for advance payment.
            string query = "exec USP_CheckPONo_For_Advance_Payment @PoNo";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@PoNo", PoNo));
            return dt;
        }

        public DataTable sp_Insert_PurchseOrderDetail_For_Advance_Payment(string pocode, decimal PO_AMOUNT, decimal PO_advamt,
                                                                       decimal pendamt, decimal ChequeAmount, decimal CashAmount,
                                                                       string ChequeDate, string PaymentMode, string ChequeNo,
                                                                       string BankLedger, string CashLedger, string BaseUserName, string BaseFinYear, string XML_Chq_Det)
        {

            // Fourteen values bound by name, with amounts as decimals and cheque details also
            // passed as XML.
            string query = "exec sp_Insert_PurchseOrderDetail_For_Advance_Payment @pocode,@PO_AMOUNT,@PO_advamt,@pendamt," +
                        "@ChequeAmount,@CashAmount,@ChequeDate,@PaymentMode,@ChequeNo,@BankLedger," +
                        "@CashLedger,@BaseUserName,@BaseFinYear,@XML_Chq_Det";
            SqlParameter[] parameters = { new SqlParameter("@pocode", pocode), new SqlParameter("@PO_AMOUNT", PO_AMOUNT), new SqlParameter("@PO_advamt", PO_advamt),
                new SqlParameter("@pendamt", pendamt), new SqlParameter("@ChequeAmount", ChequeAmount), new SqlParameter("@CashAmount", CashAmount),
                new SqlParameter("@ChequeDate", ChequeDate), new SqlParameter("@PaymentMode", PaymentMode), new SqlParameter("@ChequeNo", ChequeNo),
                new SqlParameter("@BankLedger", BankLedger), new SqlParameter("@CashLedger", CashLedger), new SqlParameter("@BaseUserName", BaseUserName),
                new SqlParameter("@BaseFinYear", BaseFinYear), new SqlParameter("@XML_Chq_Det", XML_Chq_Det) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "sp_Insert_PurchseOrderDetail_For_Advance_Payment", "", "", parameters);
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;

        }

        #endregion

        #region PDC Rate Per Gram
        public DataTable GetPDCRatePerGram(string BranchCode, string VehicleType, string UserName, string PDCType)
        {
            // Rate lookup by branch, vehicle type, user and PDC type.
            string query = "EXEC USP_GetPDCRatePerGram  @BranchCode,@VehicleType,@UserName,@PDCType";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@BranchCode", BranchCode), new SqlParameter("@VehicleType", VehicleType), new SqlParameter("@UserName", UserName),
                new SqlParameter("@PDCType", PDCType));
            return dt;
        }
        #endregion

        #region PRQ (Pickup Request & Manual Pickup) 

        public DataTable GetPRQHistoryDT(string FromDate, string ToDate, string PRQNo, string CustCode, string Driver, string Super, string LocCode, string Status, string CompanyCode, string Type)
        {
            // Ten filters, all bound as strings.
            string query = "exec [USP_GetStatusList] @FromDate,@ToDate,@PRQNo,@CustCode,"
               + "@Driver,@Super,@LocCode,@Status,@CompanyCode,@Type";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@FromDate", FromDate), new SqlParameter("@ToDate", ToDate), new SqlParameter("@PRQNo", PRQNo),
                new SqlParameter("@CustCode", CustCode), new SqlParameter("@Driver", Driver), new SqlParameter("@Super", Super), new SqlParameter("@LocCode", LocCode),
                new SqlParameter("@Status", Status), new SqlParameter("@CompanyCode", CompanyCode), new SqlParameter("@Type", Type));
            return dt;

        }

        public DataTable SubmitPRQ(string XML, string FinYear, string UserName, string CompanyCode, string BRCD, string Type)
        {
            // The same procedure serves several entry kinds, selected by Type.
            string query = "exec USP_QUICK_DOCKET_ENTRY_NewPortal @XML,@FinYear,@UserName,@CompanyCode," +
                "@BRCD,@Type";
            SqlParameter[] parameters = { new SqlParameter("@XML", XML), new SqlParameter("@FinYear", FinYear), new SqlParameter("@UserName", UserName),
                new SqlParameter("@CompanyCode", CompanyCode), new SqlParameter("@BRCD", BRCD), new SqlParameter("@Type", Type) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "SubmitPRQ", "", "", parameters);
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;
        }

        #endregion

        #region
        public DataTable SubmitPRQRequest(string xmlDoc1, string BRCD, string UserName, string FinYear,string Type)
        {
            // Only the first table of the returned DataSet is passed back.
            string query = "EXEC Usp_Submit_Pickup_Request_FromPortal @xmlDoc1,@BRCD,@UserName,@FinYear,@Type";
            SqlParameter[] parameters = { new SqlParameter("@xmlDoc1", xmlDoc1), new SqlParameter("@BRCD", BRCD), new SqlParameter("@UserName", UserName),
                new SqlParameter("@FinYear", FinYear), new SqlParameter("@Type", Type) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "SubmitPRQRequest", "", "", parameters);
            DataTable dt = GF.GetDataSetFromSP(query, parameters).Tables[0];
            return dt;
        }

        public DataTable GetOriginStateCodeDocket(string Paybase, string ORGNCD, string PartyCode, string DestCD, string UserName ,string Location)
        {
            // Six strings bound by name for the origin state lookup.
            string query = "EXEC USP_GetOrigineStateCode_docket @Paybase,@ORGNCD,@PartyCode,@DestCD,@UserName,@Location";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@Paybase", Paybase), new SqlParameter("@ORGNCD", ORGNCD), new SqlParameter("@PartyCode", PartyCode),
                new SqlParameter("@DestCD", DestCD), new SqlParameter("@UserName", UserName), new SqlParameter("@Location", Location));
            return dt;
        }
        #endregion

        #region Debit Note
        public List<GallaVex.Models.lannedor_BILLMST> GetBillForDebitNote(string vendorCode)
        {
            // Bills available for a debit note for one vendor, mapped onto the GallaVex bill type.
            string query = "exec usp_GetListOfBill_Generate_DebitNote @vendorCode";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@vendorCode", vendorCode));
            List<GallaVex.Models.lannedor_BILLMST> lstwebx_BILLMST = DataRowToObject.CreateListFromTable<GallaVex.Models.lannedor_BILLMST>(dt);
            return lstwebx_BILLMST;
        }

        //GST
        public string InsertDebitNoteDetails(string Xml_Mst_Details, string Xml_Det_Details, string xmlDocGSTCha)
        {
            // Returns the first cell of the first row from the insert procedure; an empty result
            // throws and is rethrown.
            string retval = ""; string query = "";
            try
            {
                query = "exec usp_OBLELIN_CRDR_Insert @Xml_Mst_Details,@Xml_Det_Details,@xmlDocGSTCha";
                SqlParameter[] parameters = { new SqlParameter("@Xml_Mst_Details", Xml_Mst_Details), new SqlParameter("@Xml_Det_Details", Xml_Det_Details),
                    new SqlParameter("@xmlDocGSTCha", xmlDocGSTCha) };
                int id = GF.SaveRequestServices(query.Replace("'", "''"), "InsertDebitNoteDetails","","", parameters);
                retval = GF.GetDataTableFromSP(query, parameters).Rows[0][0].ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retval;
        }
        #endregion

        #region Docket For HO Varifcation

        public DataTable DocketHOVerificationSubmit(string DocumentNo, string BaseUserName)
        {
            string query = "";
            try
            {
                // Even this verification write goes through GF.SaveRequestServices before
                // executing; exceptions are rethrown.
                query = "EXEC USP_DocketHOVerify @DocumentNo,@BaseUserName";
                SqlParameter[] parameters = { new SqlParameter("@DocumentNo", DocumentNo), new SqlParameter("@BaseUserName", BaseUserName) };
                int id = GF.SaveRequestServices(query.Replace("'", "''"), "DocketHOVerifyDetails", "", "", parameters);
                DataTable dt = GF.GetDataTableFromSP(query, parameters);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<OBLELIN.Models.LanneDor_Master_Docket> GetDocketForHOVerification(BillingFilterViewModel model)
        {
            // Both dates are sent as "dd MMM yyyy" text.
            string query = "EXEC USP_GetCustomerWiseDocketForVerification @FromDate,@ToDate" +
                ",@BillingParty";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@FromDate", model.FromDate.ToString("dd MMM yyyy")), new SqlParameter("@ToDate", model.ToDate.ToString("dd MMM yyyy")),
                new SqlParameter("@BillingParty", model.BillingParty));
            List<OBLELIN.Models.LanneDor_Master_Docket> lstasset = DataRowToObject.CreateListFromTable<OBLELIN.Models.LanneDor_Master_Docket>(dt);
            return lstasset;
        }

        #endregion

        #region Internal Movement

        public DataTable Internal_Movement_Insert(string XML1, string BRCD,string UserName, string basefinyear, string BaseCompanyCode)
        {
            // Internal movement posting; the save-then-execute order matches the other write
            // methods.
            string query = "exec Usp_Internal_Movement_Insert @XML1,@BRCD,@UserName,@basefinyear,@BaseCompanyCode";
            SqlParameter[] parameters = { new SqlParameter("@XML1", XML1), new SqlParameter("@BRCD", BRCD), new SqlParameter("@UserName", UserName),
                new SqlParameter("@basefinyear", basefinyear), new SqlParameter("@BaseCompanyCode", BaseCompanyCode) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "Internal_Movement", "", "", parameters);
            DataTable dt = GF.GetDataTableFromSP(query, parameters);
            return dt;
        }

        #endregion

        #region Hold Series Docket/Rebook

        public DataSet SubmitHoldDocketSeries(string PRQXML, string QuickDocketXML, string BRCD, string UserName, string FinYear, string CompanyCode, string Type)
        {
            // Both the PRQ XML and the quick-docket XML go to one procedure, and the whole DataSet
            // is returned.
            string query = "EXEC Usp_Submit_Hold_Docket_Series_FromPortal @PRQXML,@QuickDocketXML,@BRCD,@UserName,@FinYear,@CompanyCode,@Type";
            SqlParameter[] parameters = { new SqlParameter("@PRQXML", PRQXML), new SqlParameter("@QuickDocketXML", QuickDocketXML), new SqlParameter("@BRCD", BRCD),
                new SqlParameter("@UserName", UserName), new SqlParameter("@FinYear", FinYear), new SqlParameter("@CompanyCode", CompanyCode), new SqlParameter("@Type", Type) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "SubmitHoldDocketSeries", "", "", parameters);
            DataSet ds = GF.GetDataSetFromSP(query, parameters);
            return ds;
        }

        public DataSet GetRebookDocketDetails(string DockNo, string BranchType)
        {
            // Although it only reads, this method also passes through GF.SaveRequestServices
            // before the procedure runs.
            string query = "EXEC USP_GetRebookDocketDetails @DockNo,@BranchType";
            SqlParameter[] parameters = { new SqlParameter("@DockNo", DockNo), new SqlParameter("@BranchType", BranchType) };
            int id = GF.SaveRequestServices(query.Replace("'", "''"), "GetRebookDocketDetails", "", "", parameters);
            DataSet ds = GF.GetDataSetFromSP(query, parameters);
            return ds;
        }
        #endregion

        #region Edocket
        /// <summary>
        /// E-docket posting inside the caller's transaction; the first result table is returned and
        /// exceptions are rethrown.
        /// </summary>
        public DataTable MasterEDocketEntry(string strXMLMasterEntry, string strXMLDocumentEntry,
           string strXMLInvoiceEntry, string strXMLBCSerialEntry, string FinYear4d, SqlTransaction trn)
        {
            DataTable dt = new DataTable();
            try
            {
                SqlParameter[] arrPrams = {
                                              ControllersHelper.GetSqlParameter("@strXMLdocketMasterEntry",strXMLMasterEntry,SqlDbType.Xml),
                                              ControllersHelper.GetSqlParameter("@strXMLdocketDocumentEntry",strXMLDocumentEntry,SqlDbType.Xml),
                                              ControllersHelper.GetSqlParameter("@strXMLdocketInvoiceEntry",strXMLInvoiceEntry,SqlDbType.Xml),
                                              ControllersHelper.GetSqlParameter("@strXMLBCSerialEntry",strXMLBCSerialEntry,SqlDbType.Xml),
                                              ControllersHelper.GetSqlParameter("@finyear4d",FinYear4d,SqlDbType.NVarChar),
                                              ControllersHelper.GetSqlParameter("@strXMLOutPut","<root></root>",SqlDbType.Xml,ParameterDirection.Output) };

                try
                {
                    // This concatenated text is used only as the argument to
                    // GF.SaveRequestServices; execution below uses the typed parameter array.
                    string query = "exec USP_E_DOCKET_ENTRY_NewPortal '" + strXMLMasterEntry + "','" + strXMLDocumentEntry + "','" + strXMLInvoiceEntry + "','" + strXMLBCSerialEntry + "','" + FinYear4d + "'";

                    int id = GF.SaveRequestServices(query.Replace("'", "''"), "MasterEDocketEntry", "", "");
                    // Runs on the caller's transaction, which the caller commits or rolls back.
                    dt = SqlHelper.ExecuteDataset(trn, CommandType.StoredProcedure, "USP_E_DOCKET_ENTRY_NewPortal", arrPrams).Tables[0];
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (Exception arrpramsexp)
            {
                throw arrpramsexp;
            }
            return dt;
        }

        #endregion

        #region Masters Approval

        public List<LanneDor_Master_Docket_List> GetEDocketApprovedList(LanneDor_Master_Docket_List WMD, string Location,string BaseUserName)
        {
            string query = "exec USP_EDocketApprovedList @FromDate," +
                "@ToDate,@DOCKNO,@PARTY_CODE,@Location"
                +",@BaseUserName";
            // WMD.FromDate and WMD.ToDate must convert with Convert.ToDateTime before
            // GF.FormateDate formats them.
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@FromDate", GF.FormateDate(Convert.ToDateTime(WMD.FromDate))),
                new SqlParameter("@ToDate", GF.FormateDate(Convert.ToDateTime(WMD.ToDate))), new SqlParameter("@DOCKNO", WMD.DOCKNO), new SqlParameter("@PARTY_CODE", WMD.PARTY_CODE),
                new SqlParameter("@Location", Location), new SqlParameter("@BaseUserName", BaseUserName));
            List<LanneDor_Master_Docket_List> lstguid = DataRowToObject.CreateListFromTable<LanneDor_Master_Docket_List>(dt);
            return lstguid;
        }

        public string EDocketApprovedNO(string dockno, string Username, string type, string CancelComment)
        {
            string res = "";
            // CancelComment is passed before type in the procedure call.
            string query = "exec USP_Update_EDocketApproved @dockno,@Username,@CancelComment,@type";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@dockno", dockno), new SqlParameter("@Username", Username), new SqlParameter("@CancelComment", CancelComment),
                new SqlParameter("@type", type));
            // Returns the first cell of the first row; an empty result throws.
            res = dt.Rows[0][0].ToString();
            return res;
        }
        #endregion

        #region EDocket Status List

        public DataTable GetEDocketCompletionListDT(string FromDate, string ToDate, string DOCKNO, string PARTY_CODE, string BaseLocationCode, string BaseCompanyCode)
        {
            // Six filters bound by name for the e-docket status listing.
            string query = "exec [USP_GetEDocketStatusList] @FromDate,@ToDate,@DOCKNO,@PARTY_CODE," +
                "@BaseLocationCode,@BaseCompanyCode";
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@FromDate", FromDate), new SqlParameter("@ToDate", ToDate), new SqlParameter("@DOCKNO", DOCKNO),
                new SqlParameter("@PARTY_CODE", PARTY_CODE), new SqlParameter("@BaseLocationCode", BaseLocationCode), new SqlParameter("@BaseCompanyCode", BaseCompanyCode));
            return dt;
        }
        #endregion

        #region EDocket View/Print

        public List<LanneDor_Master_Docket_List> EDocketViewList(LanneDor_Master_Docket_List WMD, string Location)
        {
            string query = "exec USP_EDocketViewPrintList @FromDate," +
                "@ToDate,@DOCKNO";
            // Uses only the date range and docket number from the model.
            DataTable dt = GF.GetDataTableFromSP(query, new SqlParameter("@FromDate", GF.FormateDate(Convert.ToDateTime(WMD.FromDate))),
                new SqlParameter("@ToDate", GF.FormateDate(Convert.ToDateTime(WMD.ToDate))), new SqlParameter("@DOCKNO", WMD.DOCKNO));
            List<LanneDor_Master_Docket_List> lstguid = DataRowToObject.CreateListFromTable<LanneDor_Master_Docket_List>(dt);
            return lstguid;
        }

        #endregion

    }
}
