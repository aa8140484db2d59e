/*
 * Serves the fleet operations behind the IFleetService contract: trip sheets and their close
 * steps, fuel slips and fuel cards, job orders, tyre fitment and disposal, drivers, vehicle
 * documents, route expenses and remold bill payments. Most methods build one T-SQL batch, either
 * with values spliced between single quotes or with named SqlParameters, and pass it to GF's
 * GetDataTableFromSP, GetDataSetFromSP or getdatetablefromQuery. The result comes back as the raw
 * DataTable, as a typed list from DataRowToObject.CreateListFromTable, as the first cell's text,
 * or as a success flag. Many write methods first hand a copy of the batch, with single quotes
 * doubled and with any parameter array, to SaveRequestServices, and only then execute it. Apart
 * from GF, the only shared state is folderPath. Under it, the two route tables are cached as XML
 * files: GetTripRutMstDetails and GetTripRutTranDetails create them on first use, and
 * AddEditTranRut rewrites them after a successful save.
 */
using OBLELIN.Models;
using NORBERIO.Classes;
using NORBERIO.ViewModels;
using GallaVex.Models;
using Microsoft.Reporting.WebForms;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Web;

namespace GallaVex
{
    /// <summary>
    /// Holds no per-call state. Apart from the two fields below, every method works only from its
    /// own arguments, so calls can come in any order except where a cached XML file is involved.
    /// </summary>
    public class FleetService : IFleetService
    {
        /// <summary>
        /// Has an empty body and touches neither field.
        /// </summary>
        public void DoWork()
        {
        }
        /// <summary>
        /// Created together with each service object. Every method below except DoWork goes through
        /// this instance.
        /// </summary>
        NORBERIO.Classes.GeneralFuncations GF = new NORBERIO.Classes.GeneralFuncations();
        /// <summary>
        /// Evaluated when the service object is constructed, so HttpContext.Current must be
        /// non-null at that moment; otherwise construction fails with a NullReferenceException. The
        /// mapped path ends in a separator, so file names are appended directly, e.g. folderPath +
        /// "lannedor_trip_rutmas.xml".
        /// </summary>
        public string folderPath = System.Web.HttpContext.Current.Server.MapPath("~/App_Data/");
        /// <summary>
        /// Runs a fixed query with both the code type and the code id as literals, so it returns at
        /// most the rows for that single code, mapped to the general code model.
        /// </summary>
        public List<GallaVex.Models.Lannedor_Master_General> GetSelectedVechical()
        {
            string str = "SELECT CodeId,CodeDesc FROM lannedor_master_General WHERE codetype = 'VENDTY' AND CODEID ='05'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<GallaVex.Models.Lannedor_Master_General> _Location = DataRowToObject.CreateListFromTable<GallaVex.Models.Lannedor_Master_General>(dt);
            return _Location;
        }
        /// <summary>
        /// The exec text lists the four placeholders in the procedure's positional order while the
        /// values are bound by name. Reordering the placeholders therefore changes which procedure
        /// argument each value reaches, even though the SqlParameter list stays the same.
        /// </summary>
        public List<GallaVex.Models.LANNEDOR_FLEET_DRIVERMST> GetValidDriverList(string driverName, string BranCode, string Flag, string VechicalNo)
        {
            string str = "exec USP_VALID_Driver @driverName,@BranCode,@Flag,@VechicalNo";
            DataTable dt = GF.GetDataTableFromSP(str, new SqlParameter("@driverName", driverName), new SqlParameter("@BranCode", BranCode), new SqlParameter("@Flag", Flag), new SqlParameter("@VechicalNo", VechicalNo));
            List<GallaVex.Models.LANNEDOR_FLEET_DRIVERMST> _Driver = DataRowToObject.CreateListFromTable<GallaVex.Models.LANNEDOR_FLEET_DRIVERMST>(dt);
            return _Driver;
        }
        /// <summary>
        /// Overload told apart only by taking three arguments. Despite the driver-list name, it
        /// calls the vehicle validation procedure and maps vehicle header rows. Get_VehicleList
        /// calls the same procedure with a search term in this first slot and '05' in the third.
        /// </summary>
        public List<lannedor_VEHICLE_HDR> GetValidDriverList(string driverName, string BranCode, string VendorType)
        {
            string str = "exec USP_VALID_VEHICLE @driverName,@BranCode,@VendorType";
            DataTable dt = GF.GetDataTableFromSP(str, new SqlParameter("@driverName", driverName), new SqlParameter("@BranCode", BranCode), new SqlParameter("@VendorType", VendorType));
            List<lannedor_VEHICLE_HDR> _Vechicalno = DataRowToObject.CreateListFromTable<lannedor_VEHICLE_HDR>(dt);
            return _Vechicalno;
        }
        /// <summary>
        /// Driver_Id is placed between single quotes in the batch: for "123" the text is exec
        /// Usp_GetDriverDetails_New_TS '123'. A null argument becomes '' because C# string
        /// concatenation treats null as empty. The table is returned unmapped.
        /// </summary>
        public DataTable GetDriverDetails_New(string Driver_Id)
        {
            string str = "exec Usp_GetDriverDetails_New_TS '" + Driver_Id + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;

        }

        /// <summary>
        /// ISNULL turns a null reading into 0, so a known vehicle with no reading yields 0 rather
        /// than DBNull. An unknown vehicle number yields an empty table instead. The number is
        /// trimmed before binding, so " AB12 " matches AB12, and a null argument throws
        /// NullReferenceException before any query runs.
        /// </summary>
        public DataTable GetVechicalKM(string VechicalNo)
        {
            string str = "Select ISNULL(current_KM_Read,0) as current_KM_Read  from lannedor_vehicle_hdr  where vehno=@VechicalNo";
            DataTable dt = GF.GetDataTableFromSP(str, new SqlParameter("@VechicalNo", VechicalNo.Trim()));
            return dt;

        }

        /// <summary>
        /// Reads the whole checklist view with no filter.
        /// </summary>
        public List<Lannedor_Fleet_CheckList_Detail> GetFleetCheckList()
        {
            string str = "Select * from VW_Fleet_CheckList_Module";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<GallaVex.Models.Lannedor_Fleet_CheckList_Detail> _ChecklistDetail = DataRowToObject.CreateListFromTable<GallaVex.Models.Lannedor_Fleet_CheckList_Detail>(dt);
            return _ChecklistDetail;
        }

        /// <summary>
        /// Joins vendor headers to detail rows, so a vendor with several matching detail rows
        /// appears once per match. CodeDesc is code, " : ", name, e.g. V1 and North give "V1 :
        /// North". The branch test is a substring LIKE: BranchCode DEL also matches NDEL, and an
        /// empty BranchCode matches every detail row of type '12' vendors.
        /// </summary>
        public List<GallaVex.Models.Lannedor_Master_General> GetFuelVendor(string BranchCode)
        {
            string str = "select A.VENDORCODE as CodeId,(A.VENDORCODE +' : '+ A.VENDORNAME) as CodeDesc from lannedor_VENDOR_HDR as A inner join lannedor_VENDOR_det as B on A.VENDORCODE=b.VENDORCODE where VENDOR_TYPE='12' and B.VENDORBRCD like '%" + BranchCode + "%'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<GallaVex.Models.Lannedor_Master_General> _FuelVendor = DataRowToObject.CreateListFromTable<GallaVex.Models.Lannedor_Master_General>(dt);
            return _FuelVendor;
        }

        /// <summary>
        /// Sends location, financial year, document kind and company code to the numbering
        /// procedure in that positional order. The procedure's table is returned as is.
        /// </summary>
        public DataTable LanneDor_SP_GetNextDocumentCode(string LocCode, string FinYear, string Document, string BaseCompanyCode)
        {
            string str = "exec LanneDor_SP_GetNextDocumentCode '" + LocCode + "','" + FinYear + "','" + Document + "','" + BaseCompanyCode + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// All seven values travel as typed SqlParameters. Driver_Id therefore reaches the server
        /// as an int and Valdity_dt as a DateTime, not as culture-formatted text.
        /// </summary>
        public DataTable Insert_Lannedor_Fleet_Drivermst_Attached(int Driver_Id, string Driver_Name, string License_No, DateTime Valdity_dt, string Manual_Driver_Code, string ActiveFlag, string EntryBy)
        {
            string str = "exec Usp_Insert_Lannedor_Fleet_Drivermst_Attached @Driver_Id,@Driver_Name,@License_No,@Valdity_dt,@Manual_Driver_Code,@ActiveFlag,@EntryBy";
            DataTable dt = GF.GetDataTableFromSP(str, new SqlParameter("@Driver_Id", Driver_Id), new SqlParameter("@Driver_Name", Driver_Name), new SqlParameter("@License_No", License_No),
                new SqlParameter("@Valdity_dt", Valdity_dt), new SqlParameter("@Manual_Driver_Code", Manual_Driver_Code), new SqlParameter("@ActiveFlag", ActiveFlag), new SqlParameter("@EntryBy", EntryBy));
            return dt;
        }

        /// <summary>
        /// Loads the full trip-rule table. Get_Lannedor_Fleet_Trip runs the same query.
        /// </summary>
        public List<Lannedor_Fleet_Triprule> Get_CheckTripRule()
        {
            string str = "Select * From Lannedor_Fleet_Triprule";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<GallaVex.Models.Lannedor_Fleet_Triprule> _TRipRule = DataRowToObject.CreateListFromTable<GallaVex.Models.Lannedor_Fleet_Triprule>(dt);
            return _TRipRule;
        }

        /// <summary>
        /// Sends eight values by name: user, six XML strings and base location. Before execution,
        /// the batch text with every single quote doubled (the form T-SQL needs for text inside a
        /// quoted literal) goes to SaveRequestServices with the tag TripOpen and the same parameter
        /// array. The trip-open procedure only runs once that call has returned.
        /// </summary>
        public DataTable Insert_TripOpen(string username, string XML, string XML1, string XML2, string XML3, string XML4, string XML5, string BaseLocationCode)
        {
            string str = "exec Usp_Operationally_TripOpen_NewPortal @username,@XML,@XML1,@XML2,@XML3,@XML4,@XML5,@BaseLocationCode";
            SqlParameter[] parameters = { new SqlParameter("@username", username), new SqlParameter("@XML", XML), new SqlParameter("@XML1", XML1), new SqlParameter("@XML2", XML2),
                new SqlParameter("@XML3", XML3), new SqlParameter("@XML4", XML4), new SqlParameter("@XML5", XML5), new SqlParameter("@BaseLocationCode", BaseLocationCode) };
            int count = GF.SaveRequestServices(str.Replace("'", "''"), "TripOpen", parameters);
            DataTable dt = GF.GetDataTableFromSP(str, parameters);
            return dt;
        }

        /// <summary>
        /// Splices the arguments in procedure order, with the fourth slot fixed to 'Close'. For
        /// example, IssueID T1 with dates D1 and D2 builds ...
        /// 'T1','D1','D2','Close','&lt;location&gt;',... . The date strings are passed through
        /// unchanged, so they must already be in a format the procedure can convert.
        /// </summary>
        public List<LANNEDOR_FLEET_VEHICLE_ISSUE> GetTripSheetData(string IssueID, string FirstDate1, string LastDate1, string BaseLocationCode, string TripsheetFlag, string VehNo, string BaseCompanyCode, string CloseType)
        {
            string str = "";
            str = "EXEC usp_VehicleIssueList_NewPortal '" + IssueID + "','" + FirstDate1 + "','" + LastDate1 + "','Close','" + BaseLocationCode + "','" + TripsheetFlag + "','" + BaseCompanyCode + "','" + CloseType + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_FLEET_VEHICLE_ISSUE> _TriopSheet = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_VEHICLE_ISSUE>(dt);
            return _TriopSheet;
        }

        /// <summary>
        /// CONVERT style 103 renders AdvDate as dd/mm/yyyy text in the extra ADate column, which
        /// precedes all of the table's own columns.
        /// </summary>
        public List<LANNEDOR_TRIPSHEET_ADVEXP> Get_WTRSADV(string TripSheetNo)
        {
            string str = "";
            str = "SELECT convert(varchar,AdvDate,103) AS ADate, * FROM LANNEDOR_TRIPSHEET_ADVEXP WHERE TripSheetNo ='" + TripSheetNo + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_TRIPSHEET_ADVEXP> _GetAdvanaceDetails = DataRowToObject.CreateListFromTable<LANNEDOR_TRIPSHEET_ADVEXP>(dt);
            return _GetAdvanaceDetails;
        }

        /// <summary>
        /// FirstOrDefault returns null when the view has no row for the slip number and takes the
        /// first row when several match, so callers must handle a null result.
        /// </summary>
        public LANNEDOR_FLEET_VEHICLE_ISSUE DetailsFromId(string id)
        {
            string sqlstr = "";
            sqlstr = "SELECT * from vw_TripSheetClose_Newportal where VSlipNo='" + id + "'";
            DataTable dt = GF.GetDataTableFromSP(sqlstr);
            return DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_VEHICLE_ISSUE>(dt).FirstOrDefault();
        }

        /// <summary>
        /// Builds one quoted positional list: five XML strings, then the trip sheet number,
        /// location and company. SaveRequestServices receives the text with quotes doubled, so exec
        /// P 'x' becomes exec P ''x''. Only after that call returns does the close procedure run.
        /// </summary>
        public DataTable TripOperationally_Close(string XML, string XML1, string XML2, string XML3, string XML4, string TripsheetNo, string Location, string Company)
        {
            string str = "exec Usp_Operationally_TripClose '" + XML + "','" + XML1 + "','" + XML2 + "','" + XML3 + "','" + XML4 + "','" + TripsheetNo + "','" + Location + "','" + Company + "'";
            int count = GF.SaveRequestServices(str.Replace("'", "''"), "TripOperationally_Close");
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Follows the same two steps as TripOperationally_Close with four XML strings and the trip
        /// sheet number. The quote-doubled text goes to SaveRequestServices under
        /// Operationally_Financial_Close, and then the procedure executes.
        /// </summary>
        public DataTable Operationally_Financial_Close(string XML, string XML1, string XML2, string XML3, string TripsheetNo)
        {
            string str = "exec Usp_Operationally_Financial_Close_TripClose '" + XML + "','" + XML1 + "','" + XML2 + "','" + XML3 + "','" + TripsheetNo + "'";
            int count = GF.SaveRequestServices(str.Replace("'", "''"), "Operationally_Financial_Close");
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Maps the advance rows the procedure returns for one trip sheet onto the advance/expense
        /// model. The id is quoted and has a trailing space after the closing quote.
        /// </summary>
        public List<LANNEDOR_TRIPSHEET_ADVEXP> DetailsForTrpAdvExp(string id)
        {
            string sqlstr = "";
            sqlstr = "exec Usp_Bind_Advance_against_TripSheet '" + id + "' ";
            DataTable dt = GF.GetDataTableFromSP(sqlstr);
            return DataRowToObject.CreateListFromTable<LANNEDOR_TRIPSHEET_ADVEXP>(dt);
        }

        /// <summary>
        /// Takes no arguments and maps the procedure's rows onto the trip expense master model.
        /// </summary>
        public List<Lannedor_Trip_Expense_Master> GetNatureofexp()
        {
            string sqlstr = "";
            sqlstr = "exec usp_fulExp_New_Portal";
            DataTable dt = GF.GetDataTableFromSP(sqlstr);
            return DataRowToObject.CreateListFromTable<Lannedor_Trip_Expense_Master>(dt);
        }

        /// <summary>
        /// Only the exact text PTD picks the four-vendor list. C# == compares ordinally and
        /// case-sensitively, so ptd, null or any other code falls to the single-vendor list. Both
        /// queries also require vendor type '12', de-duplicate by name and code, and sort by name.
        /// </summary>
        public List<lannedor_VENDOR_HDR> Get_VendHDR_List(string Brcd)
        {
            string str = "";
            if (Brcd == "PTD")
            {
                str = "SELECT DISTINCT VENDORNAME,VENDORCODE FROM lannedor_VENDOR_HDR WHERE VENDOR_TYPE='12' and VENDORCODE in ('V0489','V0678','V0615','V0477') ORDER BY VENDORNAME";
            }
            else
            {
                str = "SELECT DISTINCT VENDORNAME,VENDORCODE FROM lannedor_VENDOR_HDR WHERE VENDOR_TYPE='12' and VENDORCODE in ('V0477') ORDER BY VENDORNAME";
            }
            DataTable dt = GF.GetDataTableFromSP(str);
            List<lannedor_VENDOR_HDR> _Vendor = DataRowToObject.CreateListFromTable<lannedor_VENDOR_HDR>(dt);
            return _Vendor;
        }

        /// <summary>
        /// Keeps only brands flagged Y. DISTINCT collapses repeated id/name pairs before sorting by
        /// name.
        /// </summary>
        public List<LANNEDOR_FLEET_FUELBRAND> Get_Brand_List()
        {
            string str = "SELECT DISTINCT Fuel_Brand_ID,Fuel_Brand_Name FROM LANNEDOR_FLEET_FUELBRAND WHERE Active_Flag='Y' ORDER BY Fuel_Brand_Name";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_FLEET_FUELBRAND> _Vendor = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_FUELBRAND>(dt);
            return _Vendor;
        }

        /// <summary>
        /// Filters the general master to the FUELTY code type and sorts by description.
        /// </summary>
        public List<Lannedor_Master_General> Get_FuelType_List()
        {
            string str = "SELECT DISTINCT CodeId,CodeDesc FROM Lannedor_Master_General WHERE CodeType='FUELTY' ORDER BY CodeDesc";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<Lannedor_Master_General> _Vendor = DataRowToObject.CreateListFromTable<Lannedor_Master_General>(dt);
            return _Vendor;
        }

        /// <summary>
        /// Joins expense heads to en-route expense rows on equal id for one trip sheet and orders
        /// by head id. CodeDesc is head plus polarity in brackets, e.g. Toll with P gives "Toll
        /// (P)". With SQL Server's default null concatenation, a null head or polarity makes
        /// CodeDesc null.
        /// </summary>
        public List<LANNEDOR_FLEET_ENROUTE_EXP> Get_TripExp_List(string VSlipNo)
        {
            string str = "SELECT G.Trip_Exp_Header + ' (' +G.Polarity + ')' as CodeDesc,G.Polarity , E.TripsheetNo, E.id, E.Amount_Spent, E.BillNo, E.Dt, E.Exe_Appr_Amt , E.Remarks FROM Lannedor_Trip_Expense_Master AS G INNER JOIN LANNEDOR_FLEET_ENROUTE_EXP AS E ON G.ID = E.id AND (E.TripsheetNo = '" + VSlipNo + "') ORDER BY G.ID";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_FLEET_ENROUTE_EXP> _Vendor = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_ENROUTE_EXP>(dt);
            return _Vendor;
        }

        /// <summary>
        /// Same query as Get_CheckTripRule; both return every rule row.
        /// </summary>
        public List<Lannedor_Fleet_Triprule> Get_Lannedor_Fleet_Trip()
        {
            string str = "Select *  From Lannedor_Fleet_Triprule";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<Lannedor_Fleet_Triprule> _TripRule = DataRowToObject.CreateListFromTable<Lannedor_Fleet_Triprule>(dt);
            return _TripRule;
        }

        /// <summary>
        /// The batch starts with the procedure name and no EXEC, which T-SQL accepts for the first
        /// statement of a batch. The second and third arguments are fixed empty strings.
        /// </summary>
        public DataTable Get_FuelSlipData(string NO)
        {
            string str = "USP_Get_FuelSlipData '" + NO + "','','' ";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Same form as Get_FuelSlipData but calls the oil slip procedure, again with two empty
        /// trailing arguments.
        /// </summary>
        public DataTable Get_Oil_SlipData(string NO)
        {
            string str = "USP_Get_Oil_SlipData '" + NO + "','','' ";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Maps the procedure's rows for one id onto the en-route expense model.
        /// </summary>
        public List<LANNEDOR_FLEET_ENROUTE_EXP> Get_Other_EnrouteExp_Details(string id)
        {
            string sqlstr = "";
            sqlstr = "exec USP_Get_Other_EnrouteExp_Details '" + id + "' ";
            DataTable dt = GF.GetDataTableFromSP(sqlstr);
            return DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_ENROUTE_EXP>(dt);
        }

        /// <summary>
        /// Sends IsApprove and IsReject as two separate strings after the trip sheet number, and
        /// the procedure interprets the combination. The quote-doubled text goes to
        /// SaveRequestServices before execution.
        /// </summary>
        public DataTable USP_Trip_Other_Approve_Reject(string TripsheetNo, string IsApprove, string IsReject)
        {
            string str = "exec USP_Trip_Other_Approve_Reject '" + TripsheetNo + "','" + IsApprove + "','" + IsReject + "'";
            int count = GF.SaveRequestServices(str.Replace("'", "''"), "USP_Trip_Other_Approve_Reject");
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Returns the procedure's table for the trip sheet unchanged; this code does not read or
        /// interpret it.
        /// </summary>
        public DataTable Check_Is_DriverSetllementDone(string TripsheetNo)
        {
            string str = "exec USP_Is_DriverSetllementDone '" + TripsheetNo + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Calls the same procedure with the same seven-argument order as Get_VehicleIssueSlipQuery
        /// and GetTripFuelListForEntryList. This version returns the table raw, while
        /// GetTripFuelListForEntryList maps it to vw_FleetFuelList.
        /// </summary>
        public DataTable Get_TripFuelListForEntry(string TripSheetNo, string FromDate, string ToDate, string TripActionType, string BaseLocationCode, string TripFTType, string BaseCompanyCode)
        {
            string str = "exec usp_New_Trip_VehicleIssueList_ver2 '" + TripSheetNo + "','" + FromDate + "','" + ToDate + "','" + TripActionType + "','" + BaseLocationCode + "','" + TripFTType + "','" + BaseCompanyCode + "' ";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Separate scalar subqueries fetch the driver's name, licence number and licence validity
        /// (style 106: day, short month, year) from driver1, and the customer name from CustCode. A
        /// missing driver or customer leaves those columns null instead of dropping the slip. The
        /// LEFT JOIN keeps slips without a request row, and 1=1 is a neutral first condition.
        /// </summary>
        public DataTable Get_FuelSlip_By_Id(string Id)
        {
            string str = "select V.VSlipNo,Convert(varchar,VSlipDt,106) VSlipDt,V.Vehicleno as VehicleNo,f_issue_startkm as Start_km,f_issue_fill  ,(Select Driver_Name from lannedor_fleet_drivermst where Driver_Id=v.driver1) DriverName  ,(Select License_no from lannedor_fleet_drivermst where Driver_Id=v.driver1) License_No  ,(Select convert(varchar,valdity_dt,106) valdity_dt from lannedor_fleet_drivermst where Driver_Id=v.driver1) Valdity_dt,v.driver1,v.CustCode,v.Category,v.Market_Own ,Tripsheet_StartLoc,Tripsheet_EndLoc ,(Select custnm  from lannedor_CUSTHDR  where custcd=v.CustCode) as Custname  from LANNEDOR_FLEET_VEHICLE_ISSUE v LEFT OUTER JOIN lannedor_fleet_vehicle_request r ON V.VSlipNo=r.VSlipId where 1=1  and V.VSlipNo='" + Id + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Returns only fuel-slip rows for the trip sheet and branch whose CANCELDT and BILLNO are
        /// both null. Cancelled or billed rows are excluded.
        /// </summary>
        public DataTable Get_FuelSlip_Row_By_ID(string Id, string brcd)
        {
            string str = "SELECT SLIPTYPE,SRNO,FUELSLIPNO,FUELVENDOR,QUANTITYINLITER,RATE,AMOUNT FROM LANNEDOR_FLEET_TRIPSHEET_FUEL_SLIPNO WHERE CANCELDT IS NULL  AND BILLNO IS NULL AND TRIPSHEETNO ='" + Id + "' and BRCD='" + brcd + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Sends thirteen positional values. The three decimals are formatted by the current
        /// culture before quoting, so 12.5 becomes '12.5' under a dot-decimal culture and '12,5'
        /// under a comma-decimal one; the procedure then converts that text. SLIPTYPE is an int and
        /// is quoted like the rest.
        /// </summary>
        public DataTable USP_FLEET_INSERT_FUELSLIP_DETAILS(string VSlipNo, string FUELSLIPNO, string FUELVENDOR, decimal QUANTITYINLITER, decimal RATE, decimal AMOUNT, string BaseUserName, string BaseLocationCode, string VehicleNo, int SLIPTYPE, string BaseCompanyCode, string BaseFinYear, string yearSuffix)
        {
            string str = "EXEC [USP_FLEET_INSERT_FUELSLIP_DETAILS] '" + VSlipNo + "','" + FUELSLIPNO + "','" + FUELVENDOR + "','" + QUANTITYINLITER + "','" + RATE + "','" + AMOUNT + "','" + BaseUserName + "','" + BaseLocationCode + "','" + VehicleNo + "','" + SLIPTYPE + "','" + BaseCompanyCode + "','" + BaseFinYear + "','" + yearSuffix + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// SrNo is an int but is compared as quoted text, which SQL Server converts. NOLOCK reads
        /// without waiting for writers' locks, so uncommitted changes can be returned.
        /// </summary>
        public DataTable Usp_Get_Fuel_Edit_Record(int SrNo)
        {
            string str = "select * from LANNEDOR_FLEET_TRIPSHEET_FUEL_SLIPNO with (nolock) where SRNO='" + SrNo + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Uses the same value layout as USP_FLEET_INSERT_FUELSLIP_DETAILS up to the vehicle
        /// number, then identifies the row by SRNO in place of slip type, company and years. The
        /// decimals are culture-formatted in the same way.
        /// </summary>
        public DataTable USP_FLEET_UPDATE_FUELSLIP_DETAILS(string VSlipNo, string FUELSLIPNO, string FUELVENDOR, decimal QUANTITYINLITER, decimal RATE, decimal AMOUNT, string BaseUserName, string BaseLocationCode, string VehicleNo, int SRNO)
        {
            string str = "EXEC [USP_FLEET_UPDATE_FUELSLIP_DETAILS] '" + VSlipNo + "','" + FUELSLIPNO + "','" + FUELVENDOR + "','" + QUANTITYINLITER + "','" + RATE + "','" + AMOUNT + "','" + BaseUserName + "','" + BaseLocationCode + "','" + VehicleNo + "','" + SRNO + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Passes the THC number, date range, location and company positionally and returns the
        /// procedure's table unchanged.
        /// </summary>
        public DataTable USP_FLEET_THC_FUEL_QUERY(string THCNO, string FromDate, string ToDate, string BaseLocationCode, string BaseCompanyCode)
        {
            string str = "exec USP_FLEET_THC_FUEL_QUERY '" + THCNO + "','" + FromDate + "','" + ToDate + "','" + BaseLocationCode + "','" + BaseCompanyCode + "' ";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Type is the procedure's only argument; the rows map onto the work-group model.
        /// </summary>
        public List<LANNEDOR_FLEET_WORKGROUPMST> Get_AllWorkGroupList(string Type)
        {
            string str = "";
            str = "exec usp_Job_AllWorkGroupList_NewPortal '" + Type + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_FLEET_WORKGROUPMST> _WorkGroup = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_WORKGROUPMST>(dt);
            return _WorkGroup;
        }

        /// <summary>
        /// Takes no arguments and maps the task-type rows.
        /// </summary>
        public List<Lannedor_Fleet_TaskTypeMst> Get_TaskTypeList()
        {
            string str = "";
            str = "exec USP_Get_TaskTypeList";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<Lannedor_Fleet_TaskTypeMst> _WorkGroup = DataRowToObject.CreateListFromTable<Lannedor_Fleet_TaskTypeMst>(dt);
            return _WorkGroup;
        }

        /// <summary>
        /// The group code is the first argument and the second is fixed at '0'.
        /// </summary>
        public List<LANNEDOR_FLEET_GENERALTASKMST> Get_TaskDescriptionList(string GRPCD)
        {
            string str = "";
            str = "exec usp_Job_TaskList_NewPortal '" + GRPCD + "','0'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_FLEET_GENERALTASKMST> _Task = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_GENERALTASKMST>(dt);
            return _Task;
        }

        /// <summary>
        /// The batch is only the bracketed procedure name, which T-SQL runs as a procedure call
        /// when it opens the batch.
        /// </summary>
        public List<lannedor_PO_SKU_Master> Get_SKU_MasterList()
        {
            string str = "";
            str = "[usp_Job_AllWorkGroupList_SKU]";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<lannedor_PO_SKU_Master> store = DataRowToObject.CreateListFromTable<lannedor_PO_SKU_Master>(dt);
            return store;
        }

        /// <summary>
        /// Sends the work-group code quoted and maps spare-part header rows.
        /// </summary>
        public List<Lannedor_Fleet_spareParthdr> Get_SpareParthdrList(string W_GRPDC)
        {
            string str = "";
            str = "exec USP_Get_SpareParthdrList '" + W_GRPDC + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<Lannedor_Fleet_spareParthdr> store = DataRowToObject.CreateListFromTable<Lannedor_Fleet_spareParthdr>(dt);
            return store;
        }

        /// <summary>
        /// Sends the base location quoted and maps vendor header rows.
        /// </summary>
        public List<lannedor_VENDOR_HDR> Get_Vendor_List(string BaseLocation)
        {
            string str = "";
            str = "exec USP_Get_VendorList '" + BaseLocation + "' ";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<lannedor_VENDOR_HDR> _vendor = DataRowToObject.CreateListFromTable<lannedor_VENDOR_HDR>(dt);
            return _vendor;
        }

        /// <summary>
        /// The search term is bound as a parameter. The procedure returns vehicles, which are
        /// mapped onto the vehicle header model.
        /// </summary>
        public List<lannedor_VEHICLE_HDR> Get_Vehicles_List(string searchTerm)
        {
            string str = "";
            str = "exec USP_Get_VehicleWithStatus @searchTerm";
            DataTable dt = GF.GetDataTableFromSP(str, new SqlParameter("@searchTerm", searchTerm));
            List<lannedor_VEHICLE_HDR> _Vehicles = DataRowToObject.CreateListFromTable<lannedor_VEHICLE_HDR>(dt);
            return _Vehicles;
        }

        /// <summary>
        /// Sends ten positional values: header payload, two detail payloads, SM detail, estimated
        /// spare parts, branch, financial year, XML, company and first year value. The
        /// quote-doubled text is passed to SaveRequestServices under JobOrder before the job order
        /// procedure runs.
        /// </summary>
        public DataTable AddJobOrder(string Job_OrderHdrInsertUpdate, string Job_OrderDetInsertUpdate, string Job_OrderDetInsertUpdate1, string SMJob_OrderDetInsert, string Job_EstSparePart, string BRCD, string FIN_YEAR, string XML, string CompanyCode, string YearValFirst)
        {
            string str = "";
            str = "exec Usp_JobOrder_New '" + Job_OrderHdrInsertUpdate + "','" + Job_OrderDetInsertUpdate + "','" + Job_OrderDetInsertUpdate1 + "','" + SMJob_OrderDetInsert + "','" + Job_EstSparePart + "','" + BRCD + "','" + FIN_YEAR + "','" + XML + "','" + CompanyCode + "','" + YearValFirst + "'";
            int count = GF.SaveRequestServices(str.Replace("'", "''"), "JobOrder");
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Sends the job order number, three XML payloads, user, branch and financial year in that
        /// order. SaveRequestServices gets the quote-doubled text under CloseJobOrder before
        /// execution.
        /// </summary>
        public DataTable CloseJobOrder(string JOB_ORDER_NO, string UJHdrCXML, string UJTIUXML, string UJActSPXML, string UserName, string BRCD, string FIN_YEAR)
        {
            string str = "";
            str = "exec Usp_JobOrder_Close '" + JOB_ORDER_NO + "','" + UJHdrCXML + "','" + UJTIUXML + "','" + UJActSPXML + "','" + UserName + "','" + BRCD + "','" + FIN_YEAR + "'";
            int count = GF.SaveRequestServices(str.Replace("'", "''"), "CloseJobOrder");
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Binds the vehicle number as a parameter and returns the details table unchanged; an
        /// unknown number gives whatever the procedure returns for it.
        /// </summary>
        public DataTable GetValid_Vehicle_NO(string Vehicle_NO)
        {
            string str = "exec USP_Get_VehicleDetails @Vehicle_NO ";
            DataTable dt = GF.GetDataTableFromSP(str, new SqlParameter("@Vehicle_NO", Vehicle_NO));
            return dt;
        }

        /// <summary>
        /// Passes the number quoted and returns the summary procedure's table.
        /// </summary>
        public DataTable GetVW_JOBSHEET_SUMMARY(string NO)
        {
            string str = "exec USP_JOBSHEET_SUMMARY '" + NO + "' ";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Maps header rows for one job order number; the DET, SPARE_EST_DET and Advance methods
        /// below follow the same pattern with their own procedures and models.
        /// </summary>
        public List<LANNEDOR_FLEET_PM_JOBORDER_HDR> Get_JOBORDER_HDRList(string No)
        {
            string str = "";
            str = "exec USP_JOBORDER_HDRList '" + No + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_FLEET_PM_JOBORDER_HDR> _JOBORDER_HDR = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_PM_JOBORDER_HDR>(dt);
            return _JOBORDER_HDR;
        }

        /// <summary>
        /// Maps detail rows for the job order number.
        /// </summary>
        public List<GallaVex.Models.LANNEDOR_FLEET_PM_JOBORDER_DET> Get_JOBORDER_DETList(string No)
        {
            string str = "";
            str = "exec USP_JOBORDER_DETList '" + No + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_FLEET_PM_JOBORDER_DET> _JOBORDER_DET = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_PM_JOBORDER_DET>(dt);
            return _JOBORDER_DET;
        }

        /// <summary>
        /// Maps estimated spare-part rows for the job order number.
        /// </summary>
        public List<GallaVex.Models.LANNEDOR_FLEET_PM_JOBORDER_SPARE_EST_DET> Get_SPARE_EST_DETList(string No)
        {
            string str = "";
            str = "exec USP_SPARE_EST_DETList '" + No + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_FLEET_PM_JOBORDER_SPARE_EST_DET> _SPARE_EST_DET = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_PM_JOBORDER_SPARE_EST_DET>(dt);
            return _SPARE_EST_DET;
        }

        /// <summary>
        /// Maps advance entries for the job order number.
        /// </summary>
        public List<OBLELIN_Job_Order_AdvanceEntry> Get_JOBORDER_Advance(string No)
        {
            string str = "exec USP_JOBORDER_AdvanceList '" + No + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<OBLELIN_Job_Order_AdvanceEntry> _SPARE_EST_DET = DataRowToObject.CreateListFromTable<OBLELIN_Job_Order_AdvanceEntry>(dt);
            return _SPARE_EST_DET;
        }

        /// <summary>
        /// Returns the first cell of the first row as text. The procedure must return at least one
        /// row, because Rows[0] throws IndexOutOfRangeException on an empty table. A DBNull cell
        /// comes back as an empty string.
        /// </summary>
        public string Get_ValidJobOrderNo(string NO)
        {
            string str = "exec USP_ValidJobOrderNo'" + NO + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt.Rows[0][0].ToString();
        }

        /// <summary>
        /// The type is the first argument and the second is fixed at '0'.
        /// </summary>
        public DataTable GetSparePart_NO(string Type)
        {
            string str = "exec USP_FLEET_Job_SparePart_NewPortal '" + Type + "','0' ";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Passes the number quoted and returns the procedure's table as is.
        /// </summary>
        public DataTable GetValid_JobOrder_NO(string No)
        {
            string str = "exec USP_Get_JobOrder_NO '" + No + "' ";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Sends the job order number, service centre type, vendor code and workshop location
        /// positionally. SaveRequestServices receives the quote-doubled text under
        /// ServiceCentreType_Changes first.
        /// </summary>
        public DataTable ServiceCentreType_Changes(string No, string SERVICE_CENTER_TYPE, string VENDOR_CODE, string WS_LOCCODE)
        {
            string str = "exec USP_Update_ServiceType '" + No + "','" + SERVICE_CENTER_TYPE + "','" + VENDOR_CODE + "','" + WS_LOCCODE + "' ";
            int count = GF.SaveRequestServices(str.Replace("'", "''"), "ServiceCentreType_Changes");
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Sends job number, date range, card type, location and company in that order to the
        /// close-approval list procedure.
        /// </summary>
        public DataTable Get_ApproveList(string JobNo, string FromDate, string ToDate, string JobCardType, string BaseLocationCode, string BaseCompanyCode)
        {
            string str = "";
            str = "exec usp_JobOrderCloseApproveList_NewPortal '" + JobNo + "','" + FromDate + "','" + ToDate + "','" + JobCardType + "','" + BaseLocationCode + "','" + BaseCompanyCode + "' ";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Takes the same six arguments as Get_ApproveList but calls the generate-approval list
        /// procedure.
        /// </summary>
        public DataTable Get_GenerateApproveList(string JobNo, string FromDate, string ToDate, string JobCardType, string BaseLocationCode, string BaseCompanyCode)
        {
            string str = "";
            str = "exec usp_JobOrderGenerateApproveList_NewPortal '" + JobNo + "','" + FromDate + "','" + ToDate + "','" + JobCardType + "','" + BaseLocationCode + "','" + BaseCompanyCode + "' ";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Sends job number and user name and returns the procedure's table.
        /// </summary>
        public DataTable Get_dtCheckAmt(string JobNo, string UserName)
        {
            string str = "";
            str = "exec USP_dtCheckAmt '" + JobNo + "','" + UserName + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// The quote follows the procedure name with no space, which T-SQL still parses as the
        /// single argument.
        /// </summary>
        public DataTable Get_dtLoginUsesDet(string UserName)
        {
            string str = "";
            str = "exec USP_dtLoginUsesDet'" + UserName + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// vLoc_Level is a double formatted by the current culture, so 2 becomes '2' and 1.5
        /// becomes '1.5' or '1,5'. The fixed third argument '1' is what separates this from
        /// Get_dtEmails_1, which sends '0'.
        /// </summary>
        public DataTable Get_dtEmails(string JobNo, Double vLoc_Level)
        {
            string str = "";
            str = "exec USP_dtEmails '" + JobNo + "','" + vLoc_Level + "','1'";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Same call as Get_dtEmails except the third argument is '0'.
        /// </summary>
        public DataTable Get_dtEmails_1(string JobNo, Double vLoc_Level)
        {
            string str = "";
            str = "exec USP_dtEmails '" + JobNo + "','" + vLoc_Level + "','0'";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Sends the job order number and company code and returns the table.
        /// </summary>
        public DataTable GetValid_JOB_ORDER_NO(string JOB_ORDER_NO, string Company_Code)
        {
            string str = "exec USP_GET_JOB_ORDER_NO_NewPortal '" + JOB_ORDER_NO + "','" + Company_Code + "' ";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Sends the cancel XML, user, company and location positionally. Unlike CloseJobOrder,
        /// nothing goes to SaveRequestServices before execution.
        /// </summary>
        public DataTable JobOrder_Cancel(string XML, string UserName, string CompanyCode, string BaseLocationCode)
        {
            string str = "exec Usp_JobOrder_Cancle '" + XML + "','" + UserName + "','" + CompanyCode + "','" + BaseLocationCode + "' ";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Passes the six filters in procedure order and returns the close-list table.
        /// </summary>
        public DataTable Get_JobOrderClose(string JobOrderNo, string FromDt, string ToDt, string CardType, string BRCD, string CompanyCode)
        {
            string str = "exec usp_JobOrderCloseList_NewPortal '" + JobOrderNo + "','" + FromDt + "','" + ToDt + "','" + CardType + "','" + BRCD + "','" + CompanyCode + "' ";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Same procedure and argument order as Get_TripFuelListForEntry, returned raw.
        /// </summary>
        public DataTable Get_VehicleIssueSlipQuery(string VSlipId, string FromDt, string ToDt, string UpdClose, string BRCD, string TripsheetFlag, string CompanyCode)
        {
            string str = "exec usp_New_Trip_VehicleIssueList_ver2 '" + VSlipId + "','" + FromDt + "','" + ToDt + "','" + UpdClose + "','" + BRCD + "','" + TripsheetFlag + "','" + CompanyCode + "' ";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Maps issue-slip rows for the trip sheet onto the vehicle issue model.
        /// </summary>
        public List<LANNEDOR_FLEET_VEHICLE_ISSUE> Get_IssueslipData(string TripSheetNo)
        {
            string str = "";
            str = "exec USP_Get_IssueslipData '" + TripSheetNo + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_FLEET_VEHICLE_ISSUE> _IssueslipData = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_VEHICLE_ISSUE>(dt);
            return _IssueslipData;
        }

        /// <summary>
        /// Maps advance rows for the trip sheet onto the advance/expense model.
        /// </summary>
        public List<LANNEDOR_TRIPSHEET_ADVEXP> Get_VehicleAdvanceData(string TripSheetNo)
        {
            string str = "";
            str = "exec USP_VehicleAdvance '" + TripSheetNo + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_TRIPSHEET_ADVEXP> _VehicleAdvance = DataRowToObject.CreateListFromTable<LANNEDOR_TRIPSHEET_ADVEXP>(dt);
            return _VehicleAdvance;
        }

        /// <summary>
        /// A SELECT of one scalar function call always produces exactly one row, so Rows[0] exists
        /// here. A null result comes back as an empty string.
        /// </summary>
        public string FineYear(string Year)
        {
            string str = "";
            str = "SELECT DBO.FINANCIAL_YEAR('" + Year + "') AS FINANCIAL_YEAR";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt.Rows[0][0].ToString();
        }

        /// <summary>
        /// Sends type and location to the cash/bank account procedure and maps the accounts.
        /// </summary>
        public List<Account_Cash_Bank_Code> Get_adv_acccodeList(string Type, string Location)
        {
            string str = "exec USP_Get_Cash_Bank_Account '" + Type + "','" + Location + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<Account_Cash_Bank_Code> store = DataRowToObject.CreateListFromTable<Account_Cash_Bank_Code>(dt);
            return store;
        }

        /// <summary>
        /// Goes through getdatetablefromQuery rather than GetDataTableFromSP. Each active location
        /// is labelled "name : code", e.g. name Pune with code PN0 gives "Pune : PN0", and the list
        /// is sorted by name.
        /// </summary>
        public List<ChgangeLoc> TopBranch()
        {
            string str = "select loccode as LocCode,locname+' : '+loccode as Location from lannedor_location where activeFlag='Y' order by locName";
            DataTable dt = GF.getdatetablefromQuery(str);
            List<ChgangeLoc> cc = DataRowToObject.CreateListFromTable<ChgangeLoc>(dt);
            return cc;
        }

        /// <summary>
        /// Search is bound as a parameter and wrapped in % on the server, so ram matches any active
        /// driver whose name contains it, and an empty string returns every active driver. CodeId
        /// carries the manual driver code, not the numeric Driver_Id.
        /// </summary>
        public List<Lannedor_Master_General> Get_DriverList(string Search)
        {
            string str = "Select Manual_Driver_Code as CodeId,Driver_Name as CodeDesc from LANNEDOR_FLEET_DRIVERMST where ActiveFlag='Y' and Driver_Name like '%' + @Search + '%' order by Driver_Name ";
            DataTable dt = GF.getdatetablefromQuery(str, new SqlParameter("@Search", Search));
            List<Lannedor_Master_General> cc = DataRowToObject.CreateListFromTable<Lannedor_Master_General>(dt);
            return cc;
        }

        /// <summary>
        /// Calls the same vehicle validation procedure as the three-argument GetValidDriverList,
        /// with the third slot fixed at '05', through getdatetablefromQuery.
        /// </summary>
        public List<lannedor_VEHICLE_HDR> Get_VehicleList(string Search, string baselocation)
        {
            string str = "USP_VALID_VEHICLE @Search,@baselocation,'05'";
            DataTable dt = GF.getdatetablefromQuery(str, new SqlParameter("@Search", Search), new SqlParameter("@baselocation", baselocation));
            List<lannedor_VEHICLE_HDR> cc = DataRowToObject.CreateListFromTable<lannedor_VEHICLE_HDR>(dt);
            return cc;
        }

        /// <summary>
        /// Passes trip sheet, date range, status and company positionally and maps the rows onto
        /// the view-print model.
        /// </summary>
        public List<vm_JobTripViewPrint> Get_JobOrderViewPrintList(string TripSheetNo, string FromDate, string ToDate, string Status, string BaseCompanyCode)
        {
            string str = "exec usp_JobOrderViewPrintList '" + TripSheetNo + "','" + FromDate + "','" + ToDate + "','" + Status + "','" + BaseCompanyCode + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<vm_JobTripViewPrint> _Tripment = DataRowToObject.CreateListFromTable<vm_JobTripViewPrint>(dt);
            return _Tripment;
        }

        #region MIS-reports
        /// <summary>
        /// Serves the route master from an XML file under App_Data. The table is queried only when
        /// the file is missing, and the result is serialized to the file and then read back, so the
        /// returned list always comes from the file. Within this class, only AddEditTranRut
        /// rewrites the file once it exists.
        /// </summary>
        public List<lannedor_trip_rutmas> GetTripRutMstDetails()
        {

            string filepath = folderPath + "lannedor_trip_rutmas.xml";
            if (!File.Exists(filepath))
            {
                string str = "select * from lannedor_trip_rutmas";
                DataTable dt = GF.GetDataTableFromSP(str);
                List<GallaVex.Models.lannedor_trip_rutmas> rr = DataRowToObject.CreateListFromTable<GallaVex.Models.lannedor_trip_rutmas>(dt);
                GF.SerializeParams(rr, folderPath + "lannedor_trip_rutmas.xml");
            }
            List<lannedor_trip_rutmas> Trip_Route_Master = GF.DeserializeParams<lannedor_trip_rutmas>(folderPath + "lannedor_trip_rutmas.xml");
            return Trip_Route_Master;
        }

        /// <summary>
        /// Caches the route transaction table the same way as GetTripRutMstDetails: query and
        /// serialize when the file is absent, then always return what is deserialized from the
        /// file.
        /// </summary>
        public List<lannedor_trip_ruttran> GetTripRutTranDetails()
        {
            string filepath = folderPath + "lannedor_trip_ruttran.xml";
            if (!File.Exists(filepath))
            {
                string str = "select * from lannedor_trip_ruttran";
                DataTable dt = GF.GetDataTableFromSP(str);
                List<GallaVex.Models.lannedor_trip_ruttran> rr = DataRowToObject.CreateListFromTable<GallaVex.Models.lannedor_trip_ruttran>(dt);
                GF.SerializeParams(rr, folderPath + "lannedor_trip_ruttran.xml");
            }
            List<lannedor_trip_ruttran> Trip_Route_Master = GF.DeserializeParams<lannedor_trip_ruttran>(folderPath + "lannedor_trip_ruttran.xml");
            return Trip_Route_Master;
        }

        /// <summary>
        /// Reads the first row of the procedure's first result table. Only when its TranXaction
        /// column is exactly Done are result tables 1 and 2 taken as the full route master and
        /// route transaction lists and written over both XML caches, so those tables must exist in
        /// that case. Any other outcome leaves the caches untouched. Table 0 is returned either
        /// way, so callers always get the status row.
        /// </summary>
        public DataTable AddEditTranRut(string HdrXML, string XML, string Entry_EditFlag, string Finyear)
        {

            string str = "exec [usp_InsertUpdate_lannedor_Trip_Rut] '" + HdrXML + "','" + XML + "','" + Entry_EditFlag + "','" + Finyear + "'";
            DataSet ds = GF.GetDataSetFromSP(str);
            if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["TranXaction"].ToString() == "Done")
            {
                List<lannedor_trip_rutmas> cities = DataRowToObject.CreateListFromTable<lannedor_trip_rutmas>(ds.Tables[1]);
                GF.SerializeParams(cities, folderPath + "lannedor_trip_rutmas.xml");
                List<lannedor_trip_ruttran> rutemp = DataRowToObject.CreateListFromTable<GallaVex.Models.lannedor_trip_ruttran>(ds.Tables[2]);
                GF.SerializeParams(rutemp, folderPath + "lannedor_trip_ruttran.xml");
            }
            return ds.Tables[0];
        }
        #endregion

        #region TYRE

        /// <summary>
        /// Takes no arguments and maps the procedure's rows onto the vehicle header model.
        /// </summary>
        public List<lannedor_VEHICLE_HDR> GetVEHICLEList()
        {
            string str = "exec USP_GetVEHICLEL";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<lannedor_VEHICLE_HDR> store = DataRowToObject.CreateListFromTable<lannedor_VEHICLE_HDR>(dt);
            return store;
        }

        /// <summary>
        /// Binds the vehicle number and maps the odometer list rows onto the vehicle header model.
        /// </summary>
        public List<lannedor_VEHICLE_HDR> GetVEHICLE(string VehNo)
        {
            string str = "exec usp_Tyre_Odometer_List @VehNo";
            DataTable dt = GF.GetDataTableFromSP(str, new SqlParameter("@VehNo", VehNo));
            List<lannedor_VEHICLE_HDR> store = DataRowToObject.CreateListFromTable<lannedor_VEHICLE_HDR>(dt);
            return store;
        }

        /// <summary>
        /// The reason rows are mapped onto the vehicle header model, so only columns whose names
        /// match that model are filled.
        /// </summary>
        public List<lannedor_VEHICLE_HDR> GetOdometerResion()
        {
            string str = "exec USP_TYRE_ODOMETER_REASON";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<lannedor_VEHICLE_HDR> store = DataRowToObject.CreateListFromTable<lannedor_VEHICLE_HDR>(dt);
            return store;
        }

        /// <summary>
        /// Binds the vehicle number and returns the procedure's table unchanged.
        /// </summary>
        public DataTable GetVEHNOCUKM(string VehNo)
        {
            string str = "exec USP_GetVEHOKM @VehNo";
            DataTable dt = GF.GetDataTableFromSP(str, new SqlParameter("@VehNo", VehNo));
            return dt;
        }

        /// <summary>
        /// Tran_No and both readings are decimals formatted by the current culture, and
        /// VEH_INTERNAL_NO is an int; all are quoted. The reading date is forwarded as the caller's
        /// string, unconverted.
        /// </summary>
        public DataTable TyreOdometersubmit(decimal Tran_No, int VEH_INTERNAL_NO, decimal Last_Km_Reading, decimal Odometer_Reading, string Odometer_Reading_Dt, string Odometer_Reason)
        {
            string str = "exec USP_INS_UP_TYREODOMETER '" + Tran_No + "', " +
                         "'" + VEH_INTERNAL_NO + "','" + Last_Km_Reading + "','" + Odometer_Reading + "'" +
                         ",'" + Odometer_Reading_Dt + "','" + Odometer_Reason + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        #endregion
        #region FUEL

        /// <summary>
        /// Aliases PartId, PartName and ActiveFlag to Id, HeaderCode and Activeflag_YN so the part
        /// rows fit the code-type model.
        /// </summary>
        public List<LanneDor_Master_CodeTypes> GetVehiclePartList()
        {
            string str = "select PartId as Id, PartName as HeaderCode,ActiveFlag as Activeflag_YN from LANNEDOR_FLEET_PARTMST";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LanneDor_Master_CodeTypes> store = DataRowToObject.CreateListFromTable<LanneDor_Master_CodeTypes>(dt);
            return store;
        }

        /// <summary>
        /// COUNT(*) always returns one row, so the result is the count as text, e.g. "0" when no
        /// part carries the trimmed name. Only the argument is trimmed, not the stored names.
        /// </summary>
        public string CheckDuplicatePartName(string CodeDesc)
        {
            string str = "SELECT COUNT(*) FROM LANNEDOR_FLEET_PARTMST WITH(NOLOCK) WHERE PartName=LTRIM(RTRIM(@CodeDesc))";
            DataTable dt = GF.GetDataTableFromSP(str, new SqlParameter("@CodeDesc", CodeDesc));
            return dt.Rows[0][0].ToString();
        }

        /// <summary>
        /// Takes no arguments and maps the brand rows onto FuelBrandModel.
        /// </summary>
        public List<FuelBrandModel> GetFuelBrandList()
        {
            string str = "exec sp_Fleet_Fuel_Get_FuelBrand";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<FuelBrandModel> store = DataRowToObject.CreateListFromTable<FuelBrandModel>(dt);
            return store;
        }

        /// <summary>
        /// Takes no arguments and maps the fuel types onto the general code model.
        /// </summary>
        public List<Lannedor_Master_General> GetFuelType()
        {
            string str = "exec sp_Fleet_Fuel_Get_Fuel_Types";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<Lannedor_Master_General> store = DataRowToObject.CreateListFromTable<Lannedor_Master_General>(dt);
            return store;
        }

        /// <summary>
        /// Returns true only when the first result table has a row whose first cell reads exactly
        /// "1". A null DataSet, no tables, no rows or any other value gives false. Unlike the
        /// fuel-card methods, nothing goes to SaveRequestServices first.
        /// </summary>
        public bool Fleet_Fuel_Insert_LANNEDOR_FLEET_FUELBRAND(int Fuel_Brand_ID, string Fuel_Brand_Name, string VendorCode, string Fuel_Type_ID, string Active_Flag)
        {
            bool TEST = false;
            string str = "EXEC [sp_Fleet_Fuel_Insert_LANNEDOR_FLEET_FUELBRAND] '" + Fuel_Brand_ID + "','" + Fuel_Brand_Name + "','" + VendorCode + "','" + Fuel_Type_ID + "','" + Active_Flag + "'";
            DataSet dataSet = GF.GetDataSetFromSP(str);
            if (dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0] != null && dataSet.Tables[0].Rows.Count > 0 && dataSet.Tables[0].Rows[0][0].ToString() == "1")
            {
                TEST = true;
            }
            return TEST;
        }

        /// <summary>
        /// Uses the same success test as the brand insert: true only for a first cell of "1".
        /// Arguments are sent in the same positional order.
        /// </summary>
        public bool Fleet_Fuel_Update_LANNEDOR_FLEET_FUELBRAND(int Fuel_Brand_ID, string Fuel_Brand_Name, string VendorCode, string Fuel_Type_ID, string Active_Flag)
        {
            bool TEST = false;
            string str = "EXEC [sp_Fleet_Fuel_Update_LANNEDOR_FLEET_FUELBRAND] '" + Fuel_Brand_ID + "','" + Fuel_Brand_Name + "','" + VendorCode + "','" + Fuel_Type_ID + "','" + Active_Flag + "'";
            DataSet dataSet = GF.GetDataSetFromSP(str);
            if (dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0] != null && dataSet.Tables[0].Rows.Count > 0 && dataSet.Tables[0].Rows[0][0].ToString() == "1")
            {
                TEST = true;
            }
            return TEST;
        }

        /// <summary>
        /// Takes no arguments and maps the fuel-card rows.
        /// </summary>
        public List<LANNEDOR_FLEET_FUELCARD> GetFuelCardList()
        {
            string str = "exec sp_Fleet_Fuel_Get_FuelCard";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_FLEET_FUELCARD> store = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_FUELCARD>(dt);
            return store;
        }

        /// <summary>
        /// The fuel type id is bound as a parameter, and the brand id and name are aliased to Id
        /// and CodeDesc. ToList creates a new list holding the same items.
        /// </summary>
        public List<Lannedor_Master_General> GetFuelBrandFromType(string Serach)
        {
            string str = "Select Fuel_Brand_ID as Id, Fuel_Brand_Name as CodeDesc From LANNEDOR_FLEET_FUELBRAND Where Fuel_Type_ID = @Serach Order By Fuel_Brand_Name";
            DataTable dt = GF.GetDataTableFromSP(str, new SqlParameter("@Serach", Serach));
            List<Lannedor_Master_General> store = DataRowToObject.CreateListFromTable<Lannedor_Master_General>(dt);
            store = store.ToList();
            return store;
        }
        /// <summary>
        /// Takes no arguments and maps the ledger rows onto the account model.
        /// </summary>
        public List<lannedor_acctinfo> GetAccountCode()
        {
            string str = "exec sp_Fleet_Fuel_Get_Fuel_Ledger";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<lannedor_acctinfo> store = DataRowToObject.CreateListFromTable<lannedor_acctinfo>(dt);
            return store;
        }

        /// <summary>
        /// Reads a single fixed group code, aliasing its code and description into the account
        /// model's Acccode and Accdesc.
        /// </summary>
        public List<lannedor_acctinfo> GetGroupCode()
        {
            string str = "SELECT Groupcode AS Acccode , Groupdesc AS Accdesc FROM Lannedor_Groups WITH(NOLOCK) WHERE Groupcode='ASS029'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<lannedor_acctinfo> store = DataRowToObject.CreateListFromTable<lannedor_acctinfo>(dt);
            return store;
        }

        /// <summary>
        /// The quote-doubled command goes to SaveRequestServices, then the procedure runs and the
        /// first-cell "1" test decides the result. The cached vehicle header XML in App_Data is
        /// deleted afterwards whatever the outcome. File.Delete raises nothing when the file is
        /// absent, but does throw when the folder itself is missing.
        /// </summary>
        public bool Fleet_Fuel_Insert_LANNEDOR_FLEET_FUELCARD(int Fuel_Card_ID, string Manual_Fuel_Card_No, string VendorCode, string Issue_Date, string Expiry_Date, string Vehicle_No, string Fuel_Type_ID, int Fuel_Brand_ID, string Active_Flag, string acccode)
        {
            bool TEST = false;
            string str = "EXEC [sp_Fleet_Fuel_Insert_LANNEDOR_FLEET_FUELCARD_NewPortal] '" + Fuel_Card_ID + "','" + Manual_Fuel_Card_No + "','" + VendorCode + "','" + Issue_Date + "','" + Expiry_Date + "','" + Vehicle_No + "','" + Fuel_Type_ID + "','" + Fuel_Brand_ID + "','" + Active_Flag + "','" + acccode + "'";
            int count = GF.SaveRequestServices(str.Replace("'", "''"), "Fleet_Fuel_Insert_LANNEDOR_FLEET_FUELCARD_NewPortal");
            DataSet dataSet = GF.GetDataSetFromSP(str);
            if (dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0] != null && dataSet.Tables[0].Rows.Count > 0 && dataSet.Tables[0].Rows[0][0].ToString() == "1")
            {
                TEST = true;
            }
            System.IO.File.Delete(folderPath + "lannedor_VEHICLE_HDR.xml");
            return TEST;
        }

        /// <summary>
        /// Same three steps as the fuel-card insert, with the update procedure:
        /// SaveRequestServices, execute and test for "1", then delete the vehicle header XML
        /// regardless of the result.
        /// </summary>
        public bool Fleet_Fuel_Update_LANNEDOR_FLEET_FUELCARD(int Fuel_Card_ID, string Manual_Fuel_Card_No, string VendorCode, string Issue_Date, string Expiry_Date, string Vehicle_No, string Fuel_Type_ID, int Fuel_Brand_ID, string Active_Flag, string acccode)
        {
            bool TEST = false;
            string str = "EXEC [sp_Fleet_Fuel_Update_LANNEDOR_FLEET_FUELCARD] '" + Fuel_Card_ID + "','" + Manual_Fuel_Card_No + "','" + VendorCode + "','" + Issue_Date + "','" + Expiry_Date + "','" + Vehicle_No + "','" + Fuel_Type_ID + "','" + Fuel_Brand_ID + "','" + Active_Flag + "','" + acccode + "'";
            int count = GF.SaveRequestServices(str.Replace("'", "''"), "Fleet_Fuel_Update_LANNEDOR_FLEET_FUELCARD");
            DataSet dataSet = GF.GetDataSetFromSP(str);
            if (dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0] != null && dataSet.Tables[0].Rows.Count > 0 && dataSet.Tables[0].Rows[0][0].ToString() == "1")
            {
                TEST = true;
            }
            System.IO.File.Delete(folderPath + "lannedor_VEHICLE_HDR.xml");
            return TEST;
        }

        #endregion

        #region CHECKLIST

        /// <summary>
        /// Sends an empty string as the procedure's single argument.
        /// </summary>
        public List<LANNEDOR_FLEET_CHECKLIST_MST> GetListOfCheckList()
        {
            string str = "exec Usp_Fleet_CheckList_Master ''";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_FLEET_CHECKLIST_MST> store = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_CHECKLIST_MST>(dt);
            return store;
        }

        /// <summary>
        /// Takes no arguments and maps checklist categories onto the general code model.
        /// </summary>
        public List<Lannedor_Master_General> GetCheckList_Category()
        {
            string str = "exec usp_CheckList_Category";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<Lannedor_Master_General> store = DataRowToObject.CreateListFromTable<Lannedor_Master_General>(dt);
            return store;
        }

        /// <summary>
        /// Takes no arguments and maps document names and codes onto the general code model.
        /// </summary>
        public List<Lannedor_Master_General> GetCheckList_Document()
        {
            string str = "exec usp_DocumentNameCode";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<Lannedor_Master_General> store = DataRowToObject.CreateListFromTable<Lannedor_Master_General>(dt);
            return store;
        }

        /// <summary>
        /// Sends six positional values, with user and location last; there is no
        /// SaveRequestServices step for this insert.
        /// </summary>
        public DataTable AddCheckList(string chk_cat, string Chk_Desc, string Chk_Document_Shown, string ActiveFlag, string BaseUserName,string BaseLocationCode)
        {
            string  StrSql = "exec USP_FLEET_INSERT_CHECKLIST_MST '" + chk_cat + "','" + Chk_Desc + "','" + Chk_Document_Shown + "'," +
                         "'" + ActiveFlag + "','" + BaseUserName + "','" + BaseLocationCode + "' ";
            DataTable dt = GF.GetDataTableFromSP(StrSql);
            return dt;
        }

        /// <summary>
        /// chk_id is a decimal and DateTime.Now is inserted as text, both formatted by the current
        /// culture, so the procedure must accept that culture's date-time text. The timestamp sits
        /// between the user and the company code.
        /// </summary>
        public DataTable EditCheckList(decimal chk_id, string chk_cat, string Chk_Desc, string Chk_Document_Shown, string ActiveFlag, string BaseUserName, string BaseCompanyCode)
        {
            string StrSql = "exec USP_FLEET_EDIT_CHECKLIST_MST '" + chk_id + "','" + chk_cat + "','" + Chk_Desc + "'," +
                        "'" + Chk_Document_Shown + "','" + ActiveFlag + "','" + BaseUserName + "','" + DateTime.Now + "','" + BaseCompanyCode + "' ";
            DataTable dt = GF.GetDataTableFromSP(StrSql);
            return dt;
        }
        #endregion
        #region Document Entry
        /// <summary>
        /// Sends the type id and type name quoted, in that order.
        /// </summary>
        public List<LANNEDOR_FLEET_DOCU_TYPE_MST> GetDocumentTypeList(string DOCU_TYPE_ID, string DOCU_TYPE)
        {
            string str = "exec usp_document_type_list '" + DOCU_TYPE_ID + "','" + DOCU_TYPE + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_FLEET_DOCU_TYPE_MST> store = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_DOCU_TYPE_MST>(dt);
            return store;
        }

        /// <summary>
        /// Takes no arguments and maps renewal authority rows onto the general code model.
        /// </summary>
        public List<Lannedor_Master_General> GetRENEW_AUTH_ID()
        {
            string str = "exec USP_RENEWAUCODE";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<Lannedor_Master_General> store = DataRowToObject.CreateListFromTable<Lannedor_Master_General>(dt);
            return store;
        }

        /// <summary>
        /// A leading empty literal fills the procedure's first positional slot. The six remaining
        /// values are bound as parameters, with RENEW_AUTH_ID typed as int.
        /// </summary>
        public DataTable Insert_Docu_Type(string DOCU_TYPE, string DECS, string APPLICABLE_STATE, int RENEW_AUTH_ID, string COST_CAPTURED, string ACTIVE_FLAG)
        {
            string str = "exec usp_Insert_Docu_Type '',@DOCU_TYPE,@DECS,@APPLICABLE_STATE," +
                         "@RENEW_AUTH_ID,@COST_CAPTURED,@ACTIVE_FLAG ";
            DataTable dt = GF.GetDataTableFromSP(str, new SqlParameter("@DOCU_TYPE", DOCU_TYPE), new SqlParameter("@DECS", DECS), new SqlParameter("@APPLICABLE_STATE", APPLICABLE_STATE),
                new SqlParameter("@RENEW_AUTH_ID", RENEW_AUTH_ID), new SqlParameter("@COST_CAPTURED", COST_CAPTURED), new SqlParameter("@ACTIVE_FLAG", ACTIVE_FLAG));
            return dt;
        }

        /// <summary>
        /// Direct UPDATE of the row matching DOCU_TYPE_ID, with all seven values bound as
        /// parameters. An id with no row changes nothing and raises no error.
        /// </summary>
        public DataTable Update_Docu_Type(int DOCU_TYPE_ID, string DOCU_TYPE, string DECS, string APPLICABLE_STATE, int RENEW_AUTH_ID, string COST_CAPTURED, string ACTIVE_FLAG)
        {
            string str = "UPDATE LANNEDOR_FLEET_DOCU_TYPE_MST SET DOCU_TYPE=@DOCU_TYPE,DECS=@DECS,APPLICABLE_STATE=@APPLICABLE_STATE," +
                         "RENEW_AUTH_ID=@RENEW_AUTH_ID,COST_CAPTURED=@COST_CAPTURED,ACTIVE_FLAG=@ACTIVE_FLAG " +
                         "WHERE DOCU_TYPE_ID=@DOCU_TYPE_ID";
            DataTable dt = GF.GetDataTableFromSP(str, new SqlParameter("@DOCU_TYPE", DOCU_TYPE), new SqlParameter("@DECS", DECS), new SqlParameter("@APPLICABLE_STATE", APPLICABLE_STATE),
                new SqlParameter("@RENEW_AUTH_ID", RENEW_AUTH_ID), new SqlParameter("@COST_CAPTURED", COST_CAPTURED), new SqlParameter("@ACTIVE_FLAG", ACTIVE_FLAG), new SqlParameter("@DOCU_TYPE_ID", DOCU_TYPE_ID));
            return dt;
        }
        #endregion
        #region Trip_Fuel Entry
        /// <summary>
        /// Calls the same procedure as Get_TripFuelListForEntry but maps the rows to
        /// vw_FleetFuelList.
        /// </summary>
        public List<vw_FleetFuelList> GetTripFuelListForEntryList(string TripSheetNo, string FromDate, string ToDate, string TripActionType, string BaseLocationCode, string TripFTType, string BaseCompanyCode)
        {
            string str = "exec usp_New_Trip_VehicleIssueList_ver2 '" + TripSheetNo + "','" + FromDate + "','" + ToDate + "','" + TripActionType + "','" + BaseLocationCode + "','" + TripFTType + "','" + BaseCompanyCode + "' ";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<vw_FleetFuelList> tripfuellist = DataRowToObject.CreateListFromTable<vw_FleetFuelList>(dt);
            return tripfuellist;
        }

        /// <summary>
        /// The latest advance date for the trip sheet is TOP 1 by EntryDt descending, formatted
        /// with style 106. The LEFT JOIN to the carry-forward table keeps trip sheets with no
        /// carry-forward row, but a trip sheet with several such rows is returned once per row.
        /// TripSheetNo is spliced in twice.
        /// </summary>
        public List<LANNEDOR_FLEET_VEHICLE_ISSUE> Get_DriverDetail(string TripSheetNo)
        {
            string str = "SELECT v.VSlipNo,v.DIESEL_QTY_CF,v.DIESEL_AMT_CF,CONVERT(varchar, v.VSlipDt, 106) AS Vslipdate, CONVERT(varchar, v.END_DT_TM, 106) AS END_DT_TM, v.VehicleNo AS vehno, v.f_issue_startkm AS f_issue_startkm, v.f_closure_closekm as f_closure_closekm, v.f_issue_fill, (SELECT Driver_Name FROM LANNEDOR_FLEET_DRIVERMST WHERE (Driver_Id = v.Driver1)) AS DriverName, (SELECT License_No FROM LANNEDOR_FLEET_DRIVERMST WHERE (Driver_Id = v.Driver1)) AS License_No, (SELECT CONVERT(varchar, Valdity_dt, 106) AS Valdity_dt FROM LANNEDOR_FLEET_DRIVERMST WHERE (Driver_Id = v.Driver1)) AS Valditydt, v.Driver1, v.Custcode, v.Category, v.Market_Own, v.TripSheet_StartLoc, v.TripSheet_EndLoc, (SELECT CUSTNM FROM lannedor_CUSTHDR WHERE (CUSTCD = v.Custcode)) AS Custname, (Select Top 1 Convert(VarChar,AdvDate,106) from LANNEDOR_TRIPSHEET_ADVEXP Where TripSheetNo = '" + TripSheetNo + "' Order By EntryDt Desc) As AdvDate " +
                " FROM LANNEDOR_FLEET_VEHICLE_ISSUE AS v LEFT OUTER JOIN" +
                "\tLANNEDOR_FLEET_VEHICLE_REQUEST AS r ON v.VSlipNo = r.VSlipId left outer join LANNEDOR_FLEET_VEHICLE_CARRY_FORWARD as CF on CF.Tripsheetno = V.VSlipNo WHERE (1 = 1) AND (v.VSlipNo = '" + TripSheetNo + "')";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_FLEET_VEHICLE_ISSUE> _GetDriverDetail = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_VEHICLE_ISSUE>(dt);
            return _GetDriverDetail;
        }
        #endregion

        #region Driver_Master
        /// <summary>
        /// Returns every driver master row with no filter.
        /// </summary>
        public List<LANNEDOR_FLEET_DRIVERMST> GetDriverMstDetails()
        {
            string str = "SELECT * FROM LANNEDOR_FLEET_DRIVERMST";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_FLEET_DRIVERMST> cust = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_DRIVERMST>(dt);
            return cust;
        }

        /// <summary>
        /// Returns every driver document row with no filter.
        /// </summary>
        public List<LANNEDOR_FLEET_DRIVER_DOCDET> GetDriverDetDetails()
        {
            string str = "SELECT * FROM LANNEDOR_FLEET_DRIVER_DOCDET";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_FLEET_DRIVER_DOCDET> cust = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_DRIVER_DOCDET>(dt);
            return cust;
        }

        /// <summary>
        /// MAX over an empty table still yields one row holding NULL, returned as an empty string.
        /// Otherwise the result is the highest Driver_Id as text, e.g. "57".
        /// </summary>
        public string GetMaxDriverCode()
        {
            string str = "select max(Driver_Id) from LANNEDOR_FLEET_DRIVERMST";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt.Rows[0][0].ToString();
        }

        /// <summary>
        /// Id is an int quoted like a string; a null FileName is replaced with an empty string
        /// before the command is built.
        /// </summary>
        public DataTable GetFileName(int Id, string FileName)
        {
            if (FileName == null)
                FileName = "";

            string str = "EXEC usp_Get_FileName '" + Id + "','" + FileName + "'";

            return GF.GetDataTableFromSP(str);
        }

        /// <summary>
        /// Driver_Id 0 sends flag I; any other id sends U. array must hold at least twelve entries,
        /// because indexes 0 to 11 are read and a shorter array throws IndexOutOfRangeException
        /// while the parameters are built.
        /// </summary>
        public DataTable AddEditDriver(DriverViewModel DVM, string[] array)
        {
            string flag = "I";
            if (DVM.WFDM.Driver_Id != 0)
                flag = "U";

            // The procedure receives the values by the position of each placeholder in this text,
            // so each array slot must stay right after its document flag (array10 after
            // License_Verified_Dt, array0 after Electricity_Bill_YN, and so on). The final ''
            // fills one more positional slot.
            string sql = "EXEC usp_Driver_InsertUpdate " +
            "@Driver_Id,@flag,@Driver_Name,@Manual_Driver_Code," +
               "@DFather_Name,@VEHNO,@License_No,@Valdity_dt," +
               "@ActiveFlag,@Issue_By_RTO,@Name_Of_bank,@Bank_AC_Number,@IFSC_Code," +
               "@Driver_Location,@Mobileno,@P_Address," +
               "@P_City,@P_Pincode,@C_Address,@C_City," +
               "@C_Pincode,@D_category,@D_DOB," +
               "@D_Ethnicity_Id,@D_Lic_Initial_Issuance_Date," +
               "@D_Lic_Current_Issuance_Date,@License_Verified," +
               "@Address_Verified,@License_Verified_Dt," +
               "@array10,@Electricity_Bill_YN,@array0," +
               "@Telephone_Bill_YN,@array1,@BankAcc_YN,@array2," +
               "@Passport_YN,@array3,@Rationcard_YN,@array4," +
               "@ID_Passport_YN,@array6,@Driving_lic_YN," +
               "@array7,@VoterId_YN,@array8,@PAN_YN," +
               "@array9,@Guarantor_Name,@Thumb_Impression_YN," +
               "@array11,@Driver_Registration_Form_YN,@array5,@EntryBy," +
               "@UpdatedBy,''";
            SqlParameter[] parameters = { new SqlParameter("@Driver_Id", DVM.WFDM.Driver_Id), new SqlParameter("@flag", flag), new SqlParameter("@Driver_Name", DVM.WFDM.Driver_Name),
                new SqlParameter("@Manual_Driver_Code", DVM.WFDM.Manual_Driver_Code), new SqlParameter("@DFather_Name", DVM.WFDM.DFather_Name), new SqlParameter("@VEHNO", DVM.WFDM.VEHNO),
                new SqlParameter("@License_No", DVM.WFDM.License_No), new SqlParameter("@Valdity_dt", GF.FormateDate(DVM.WFDM.Valdity_dt)), new SqlParameter("@ActiveFlag", DVM.WFDM.ActiveFlag),
                new SqlParameter("@Issue_By_RTO", DVM.WFDM.Issue_By_RTO), new SqlParameter("@Name_Of_bank", DVM.WFDM.Name_Of_bank), new SqlParameter("@Bank_AC_Number", DVM.WFDM.Bank_AC_Number),
                new SqlParameter("@IFSC_Code", DVM.WFDM.IFSC_Code), new SqlParameter("@Driver_Location", DVM.WFDM.Driver_Location), new SqlParameter("@Mobileno", DVM.WFDM.Mobileno),
                new SqlParameter("@P_Address", DVM.WFDM.P_Address), new SqlParameter("@P_City", DVM.WFDM.P_City), new SqlParameter("@P_Pincode", DVM.WFDM.P_Pincode),
                new SqlParameter("@C_Address", DVM.WFDM.C_Address), new SqlParameter("@C_City", DVM.WFDM.C_City), new SqlParameter("@C_Pincode", DVM.WFDM.C_Pincode),
                new SqlParameter("@D_category", DVM.WFDM.D_category), new SqlParameter("@D_DOB", GF.FormateDate(DVM.WFDM.D_DOB)), new SqlParameter("@D_Ethnicity_Id", DVM.WFDM.D_Ethnicity_Id),
                new SqlParameter("@D_Lic_Initial_Issuance_Date", GF.FormateDate(DVM.WFDM.D_Lic_Initial_Issuance_Date)), new SqlParameter("@D_Lic_Current_Issuance_Date", GF.FormateDate(DVM.WFDM.D_Lic_Current_Issuance_Date)),
                new SqlParameter("@License_Verified", DVM.WFDDD.License_Verified), new SqlParameter("@Address_Verified", DVM.WFDDD.Address_Verified), new SqlParameter("@License_Verified_Dt", GF.FormateDate(DVM.WFDDD.License_Verified_Dt)),
                new SqlParameter("@array10", array[10]), new SqlParameter("@Electricity_Bill_YN", DVM.WFDDD.Electricity_Bill_YN), new SqlParameter("@array0", array[0]),
                new SqlParameter("@Telephone_Bill_YN", DVM.WFDDD.Telephone_Bill_YN), new SqlParameter("@array1", array[1]), new SqlParameter("@BankAcc_YN", DVM.WFDDD.BankAcc_YN), new SqlParameter("@array2", array[2]),
                new SqlParameter("@Passport_YN", DVM.WFDDD.Passport_YN), new SqlParameter("@array3", array[3]), new SqlParameter("@Rationcard_YN", DVM.WFDDD.Rationcard_YN), new SqlParameter("@array4", array[4]),
                new SqlParameter("@ID_Passport_YN", DVM.WFDDD.ID_Passport_YN), new SqlParameter("@array6", array[6]), new SqlParameter("@Driving_lic_YN", DVM.WFDDD.Driving_lic_YN),
                new SqlParameter("@array7", array[7]), new SqlParameter("@VoterId_YN", DVM.WFDDD.VoterId_YN), new SqlParameter("@array8", array[8]), new SqlParameter("@PAN_YN", DVM.WFDDD.PAN_YN),
                new SqlParameter("@array9", array[9]), new SqlParameter("@Guarantor_Name", DVM.WFDM.Guarantor_Name), new SqlParameter("@Thumb_Impression_YN", DVM.WFDDD.Thumb_Impression_YN),
                new SqlParameter("@array11", array[11]), new SqlParameter("@Driver_Registration_Form_YN", DVM.WFDDD.Driver_Registration_Form_YN), new SqlParameter("@array5", array[5]),
                new SqlParameter("@EntryBy", DVM.WFDM.EntryBy), new SqlParameter("@UpdatedBy", DVM.WFDM.UpdatedBy) };
            // The same parameter array goes to SaveRequestServices and to the execution, and the
            // table from the insert/update procedure is returned.
            int count = GF.SaveRequestServices(sql.Replace("'", "''"), "AddEditDriver", parameters);
            return GF.GetDataTableFromSP(sql, parameters);
        }
        #endregion

        #region TripRout_Exp
        /// <summary>
        /// The procedure name opens the batch, with its first quote directly after it; id and route
        /// code are the two arguments.
        /// </summary>
        public List<vw_TRIPROUTEEXP_VIEW> GetTripRutExpenceDetails(string Id,string RutCD)
        {
            string str = "usp_TRIPROUTEEXP_VIEW'" + Id + "','" + RutCD + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<vw_TRIPROUTEEXP_VIEW> store = DataRowToObject.CreateListFromTable<vw_TRIPROUTEEXP_VIEW>(dt);
            return store;
        }

        /// <summary>
        /// Takes no arguments and maps the expense heads onto the trip expense master model.
        /// </summary>
        public List<Lannedor_Trip_Expense_Master> GetTripRutExpence()
        {
            string str = "EXEC USP_FUELEXP";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<Lannedor_Trip_Expense_Master> store = DataRowToObject.CreateListFromTable<Lannedor_Trip_Expense_Master>(dt);
            return store;
        }

        /// <summary>
        /// Sends ten positional values with empty literals in the fourth and last slots. STDRate is
        /// a decimal formatted by the current culture.
        /// </summary>
        public DataTable AddEditTripRutExpence(int ID, string RutExpCD, string RutCD, string VT, string FEC, decimal STDRate, string Flag, string Username)
        {
            string str = "exec USP_TripRouteExp_InsUp '" + ID + "','" + RutExpCD + "','" + RutCD + "','','" + VT + "','" + FEC + "','" + STDRate + "','" + Flag + "','" + Username + "',''";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// RutCD, VT and FEC fill slots two to four after an empty first slot. VT is written with a
        /// space on each side inside its quotes, so 10 reaches the procedure as ' 10 '. The first
        /// cell of the first row is returned, so the procedure must return a row.
        /// </summary>
        public string CheckDuplicateFuelTypeCode(string RutCD,string VT, string FEC)
        {
            string str = "exec usp_Check_FuelType_Code '','" + RutCD + "',' "+ VT + " ','" + FEC + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt.Rows[0][0].ToString();
        }

        /// <summary>
        /// The quote-doubled text goes to SaveRequestServices, then the insert runs with XML,
        /// branch, trip sheet, financial year, year value, company and user in that order.
        /// </summary>
        public DataTable AddInsert_EnroutExpance(string XML, string mBranchCode, string mTripSheetNo, string mFinYear, string mYearVal, string BaseCompanyCode,string Username)
        {
            string str = "exec USP_Insert_EnroutExpance '" + XML + "','" + mBranchCode + "','" + mTripSheetNo + "','" + mFinYear + "','" + mYearVal + "','" + BaseCompanyCode + "','" + Username + "'";
            int count = GF.SaveRequestServices(str.Replace("'", "''"), "AddInsert_EnroutExpance");
            return GF.GetDataTableFromSP(str);
        }
        #endregion

        #region TRIPROUTEFuelEXP
        /// <summary>
        /// Compares the route code as quoted text. An empty table means there is no average diesel
        /// rate row for that route.
        /// </summary>
        public DataTable GetTripRutFuelDetails(string Id)
        {
            string str = "SELECT AvgDieselRateId,AvgDieselRate FROM Lannedor_Fleet_AvgDieselRate WHERE ROUTE_CODE='" + Id + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// RateId 0 selects the insert procedure, which gets charge, user and route code. Any other
        /// id selects the update procedure, which gets id, charge and user but no route code. E.g.
        /// RateId 0 with charge 92.5 builds Usp_Insert_Lannedor_Fleet_AvgDieselRate'92.5','u1','R1'
        /// under a dot-decimal culture.
        /// </summary>
        public DataTable AddEditDieselRate(int RateId,string route_code, decimal RutCharge, string UserName)
        {
            string str = "";
            if (RateId == 0)
            {
                str = "Usp_Insert_Lannedor_Fleet_AvgDieselRate'" + RutCharge + "','" + UserName + "','" + route_code + "'";
            }else
            {
                str = "Usp_Update_Lannedor_Fleet_AvgDieselRate'" + RateId + "','" + RutCharge + "','" + UserName + "'";
            }
                DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// The batch opens with the procedure name. KMPL is culture-formatted, and Flag follows it
        /// in the seven positional values.
        /// </summary>
        public DataTable AddEditTripRouteFuelExp(int ID, string RutExpCD, string RutCD, string VT, decimal KMPL, string Flag, string Username)
        {
            string str = "USP_TripRouteFuelExp_InsUp'" + ID + "','" + RutExpCD + "','" + RutCD + "','" + VT + "','" + KMPL + "','" + Flag + "','" + Username + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Takes the same two arguments as GetTripRutExpenceDetails but calls the fuel expense view
        /// procedure.
        /// </summary>
        public List<vw_TRIPROUTEFuelEXP_VIEW> GetTripRutFuelExpenceDetails(string Id, string RutCD)
        {
            string str = "usp_TRIPROUTEFuelEXP_VIEW'" + Id + "','" + RutCD + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<vw_TRIPROUTEFuelEXP_VIEW> store = DataRowToObject.CreateListFromTable<vw_TRIPROUTEFuelEXP_VIEW>(dt);
            return store;
        }

        /// <summary>
        /// RutCD is padded with a space on each side inside its quotes, so R1 reaches the procedure
        /// as ' R1 '. The first cell of the first row is returned and must exist.
        /// </summary>
        public string CheckDuplicateVehicleTypeCode(string Id, string RutCD, string VT)
        {
            string str = "exec usp_Check_VehicleType_Code_Fuel_Exp '" + Id + "',' " + RutCD + " ','" + VT + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt.Rows[0][0].ToString();
        }
        #endregion
        #region Document_Entry
        /// <summary>
        /// Takes no arguments and maps the document type rows onto the document detail model.
        /// </summary>
        public List<LANNEDOR_FLEET_DOCUMENT_DET> GetDOCUTYPE_LIS()
        {
            string str = "exec USP_DOCUTYPE_LIST";
            DataTable dt = GF.GetDataTableFromSP(str);
            return DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_DOCUMENT_DET>(dt);
        }

        /// <summary>
        /// Takes no arguments and maps the state rows onto the document detail model.
        /// </summary>
        public List<LANNEDOR_FLEET_DOCUMENT_DET> GetDOCMGT_STATE()
        {
            string str = "exec USP_DOCMGT_STATE";
            DataTable dt = GF.GetDataTableFromSP(str);
            return DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_DOCUMENT_DET>(dt);
        }

        /// <summary>
        /// All fifteen values are bound as typed parameters: both dates as DateTime,
        /// REMINDER_IN_DAYS as decimal, and vehicleno, DOCU_TYPE_ID and DOCU_ID as int. Flag is
        /// passed through for the procedure to act on.
        /// </summary>
        public DataTable DocumentEntrysubmit(string RENEWAL_AUTU_NAME, string DOCUMENT_NO, DateTime START_DT, DateTime EXPRITY_DT, decimal REMINDER_IN_DAYS, string APPLICABLE_STATE, string DOCU_COST, string REMARKS, string FILENAME, string BaseUserName, string ENTER_BY, int vehicleno, string Flag, int DOCU_TYPE_ID, int DOCU_ID)
        {

            string str = "exec usp_LANNEDOR_FLEET_DOCUMENT_DET_Insert_NewPortal @RENEWAL_AUTU_NAME, @DOCUMENT_NO,@START_DT," +
                 "@EXPRITY_DT,@REMINDER_IN_DAYS,@APPLICABLE_STATE, @DOCU_COST,@REMARKS," +
                 "@FILENAME,@BaseUserName," +

                 "@ENTER_BY,@vehicleno, @Flag,@DOCU_TYPE_ID,@DOCU_ID";
            DataTable dt = GF.GetDataTableFromSP(str, new SqlParameter("@RENEWAL_AUTU_NAME", RENEWAL_AUTU_NAME), new SqlParameter("@DOCUMENT_NO", DOCUMENT_NO), new SqlParameter("@START_DT", START_DT),
                new SqlParameter("@EXPRITY_DT", EXPRITY_DT), new SqlParameter("@REMINDER_IN_DAYS", REMINDER_IN_DAYS), new SqlParameter("@APPLICABLE_STATE", APPLICABLE_STATE), new SqlParameter("@DOCU_COST", DOCU_COST),
                new SqlParameter("@REMARKS", REMARKS), new SqlParameter("@FILENAME", FILENAME), new SqlParameter("@BaseUserName", BaseUserName), new SqlParameter("@ENTER_BY", ENTER_BY),
                new SqlParameter("@vehicleno", vehicleno), new SqlParameter("@Flag", Flag), new SqlParameter("@DOCU_TYPE_ID", DOCU_TYPE_ID), new SqlParameter("@DOCU_ID", DOCU_ID));
            return dt;
        }

        /// <summary>
        /// Takes no arguments and maps the active-vehicle rows onto the document detail model.
        /// </summary>
        public List<LANNEDOR_FLEET_DOCUMENT_DET> GetVehicle_Active()
        {
            string str = "exec USP_Vehicle_Active";
            DataTable dt = GF.GetDataTableFromSP(str);
            return DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_DOCUMENT_DET>(dt);
        }

        /// <summary>
        /// Takes no arguments and maps the inactive-vehicle rows onto the document detail model.
        /// </summary>
        public List<LANNEDOR_FLEET_DOCUMENT_DET> GetVehicle_InActive()
        {
            string str = "exec USP_Vehicle_InActive";
            DataTable dt = GF.GetDataTableFromSP(str);
            return DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_DOCUMENT_DET>(dt);
        }

        /// <summary>
        /// VEHNO and TypeId are ints sent as quoted text to the vehicle-wise document procedure.
        /// </summary>
        public List<LANNEDOR_FLEET_DOCUMENT_DET> GetEditDocumentEntryList(int VEHNO, int TypeId)
        {
            List<LANNEDOR_FLEET_DOCUMENT_DET> result;
            string str = "exec USP_VEHICLE_WISE_DOC_bkp'" + VEHNO + "', '" + TypeId + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            result = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_DOCUMENT_DET>(dt);
            return result;
        }

        /// <summary>
        /// Calls the same procedure as GetEditDocumentEntryList with the vehicle number and an
        /// empty second argument.
        /// </summary>
        public List<LANNEDOR_FLEET_DOCUMENT_DET> DocumentDetailLIST(int VEHNOActive, int DOC_TYPE_ID)
        {
            List<LANNEDOR_FLEET_DOCUMENT_DET> result;
            string str = "exec USP_VEHICLE_WISE_DOC_bkp'" + VEHNOActive + "', ''";
            DataTable dt = GF.GetDataTableFromSP(str);
            result = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_DOCUMENT_DET>(dt);
            return result;
        }

        /// <summary>
        /// Takes no arguments and maps every row the procedure returns.
        /// </summary>
        public List<LANNEDOR_FLEET_DOCUMENT_DET> DocumentDetailLISTAll()
        {
            List<LANNEDOR_FLEET_DOCUMENT_DET> result;
            string str = "exec USP_GetVEHNOALL_LIST";
            DataTable dt = GF.GetDataTableFromSP(str);
            result = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_DOCUMENT_DET>(dt);
            return result;
        }
        #endregion
        #region Removal_TYRE
        /// <summary>
        /// The CASE turns a null Tyre_Attached into '0'. An unknown VEHNO gives an empty table.
        /// </summary>
        public DataTable GetTyreRemovalDetail(string Id)
        {
            string str = "select VEHNO ,Tyre_Attached=(case  when Tyre_Attached is null then '0'  else Tyre_Attached end)  from lannedor_VEHICLE_HDR where VEHNO='" + Id + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// The batch's quote follows the procedure name directly; the vehicle id is its only
        /// argument.
        /// </summary>
        public List<VW_TyreDetails_New> GetTyreRemovalList(string Id)
        {
            string str = "EXEC USP_Get_TyreDetail_VehicleWIse_New_bkp'" + Id + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<VW_TyreDetails_New> store = DataRowToObject.CreateListFromTable<VW_TyreDetails_New>(dt);
            return store;
        }

        /// <summary>
        /// Same call shape as GetTyreRemovalList, using the home-page variant of the procedure.
        /// </summary>
        public List<VW_TyreDetails_New> GetTyreRemovalListForHome(string Id)
        {
            string str = "EXEC USP_Get_TyreDetail_VehicleWIse_New_bkp_ForHome'" + Id + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<VW_TyreDetails_New> store = DataRowToObject.CreateListFromTable<VW_TyreDetails_New>(dt);
            return store;
        }
        /// <summary>
        /// All nine values are bound as typed parameters, with RemovalDt as DateTime.
        /// UpdateDismountTyre calls the same procedure but sends the date as a string. The
        /// parameter array is shared by SaveRequestServices and the execution.
        /// </summary>
        public DataTable EditTyreRemoval(string TrucNo, decimal Removal_KM, string TYRE_ID, string UserName, decimal Distance, decimal Per_KM_Cost, string LocCode, DateTime RemovalDt, decimal LifeOfTyre)
        {
            string str = "EXEC USP_UpdateDismountTyreDtl_New_NewPortal @TrucNo,@Removal_KM,"
                + "@TYRE_ID,@UserName,@Distance,@Per_KM_Cost,@LocCode" +
                ",@RemovalDt,@LifeOfTyre";
            SqlParameter[] parameters = { new SqlParameter("@TrucNo", TrucNo), new SqlParameter("@Removal_KM", Removal_KM), new SqlParameter("@TYRE_ID", TYRE_ID), new SqlParameter("@UserName", UserName), new SqlParameter("@Distance", Distance),
                new SqlParameter("@Per_KM_Cost", Per_KM_Cost), new SqlParameter("@LocCode", LocCode), new SqlParameter("@RemovalDt", RemovalDt), new SqlParameter("@LifeOfTyre", LifeOfTyre) };
            int count = GF.SaveRequestServices(str.Replace("'", "''"), "EditTyreRemoval", parameters);
            DataTable dt = GF.GetDataTableFromSP(str, parameters);
            return dt;
        }

        /// <summary>
        /// Binds the truck id and maps the tyre model rows.
        /// </summary>
        public List<TyreDetail> GetTyreDetailByTruck(string Id)
        {
            string str = "EXEC USP_GetTyreModel_VH_Wise_NewPortal @Id";
            DataTable dt = GF.GetDataTableFromSP(str, new SqlParameter("@Id", Id));
            List<TyreDetail> store = DataRowToObject.CreateListFromTable<TyreDetail>(dt);
            return store;
        }

        /// <summary>
        /// Sends tyre id, current and new vehicle numbers, odometer reading, company and user as
        /// typed parameters, after the same SaveRequestServices step.
        /// </summary>
        public DataTable EditTyreInterchange(string TyreId, string VEHNO, string NEWVEHNO, decimal ODO, string CmpCode, string UserName)
        {
            string str = "EXEC USP_INTERCHANGE_TYRE_NewPortal @TyreId,@VEHNO,@NEWVEHNO" +
                ",@ODO,@CmpCode,@UserName";
            SqlParameter[] parameters = { new SqlParameter("@TyreId", TyreId), new SqlParameter("@VEHNO", VEHNO), new SqlParameter("@NEWVEHNO", NEWVEHNO), new SqlParameter("@ODO", ODO), new SqlParameter("@CmpCode", CmpCode), new SqlParameter("@UserName", UserName) };
            int count = GF.SaveRequestServices(str.Replace("'", "''"), "EditTyreInterchange", parameters);
            return GF.GetDataTableFromSP(str, parameters);
        }

        /// <summary>
        /// The subquery reads the tyre size of VehicleNo and must return at most one row. The outer
        /// query lists other active vehicles with that size and excludes VehicleNo itself. An
        /// unknown vehicle or a null size compares as NULL, so the list comes back empty.
        /// </summary>
        public List<lannedor_VEHICLE_HDR> GetVehicleBasedonTyreSize(string VehicleNo)
        {
            string str = "SELECT * FROM lannedor_VEHICLE_HDR A WHERE A.TyreSize = (SELECT B.TyreSize FROM lannedor_VEHICLE_HDR B WHERE B.VEHNO = @VehicleNo) and A.VEHNO NOT IN (@VehicleNo) AND A. ACTIVEFLAG='Y'";
            DataTable dt = GF.GetDataTableFromSP(str, new SqlParameter("@VehicleNo", VehicleNo));
            List<lannedor_VEHICLE_HDR> _vehicle = DataRowToObject.CreateListFromTable<lannedor_VEHICLE_HDR>(dt);
            return _vehicle;
        }


        #endregion

        #region TyreUpdation
        /// <summary>
        /// Binds the vehicle number and maps the tyre rows.
        /// </summary>
        public List<VW_TyreDetails_New> GetTyreDetailVehicleWIse(string CheckVhNo)
        {
            string str = "exec USP_Get_TyreDetail_VehicleWIse_New @CheckVhNo";
            DataTable dt = GF.GetDataTableFromSP(str, new SqlParameter("@CheckVhNo", CheckVhNo));
            List<VW_TyreDetails_New> store = DataRowToObject.CreateListFromTable<VW_TyreDetails_New>(dt);
            return store;
        }

        /// <summary>
        /// Sends the base location quoted, directly after the procedure name.
        /// </summary>
        public List<VW_TyreDetails_New> GetTyreDetailBranchWIse(string BaseLocation)
        {
            string str = "exec USP_Get_TyreDetail_BranchWIse_NEW_NewPortal'" + BaseLocation + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<VW_TyreDetails_New> store = DataRowToObject.CreateListFromTable<VW_TyreDetails_New>(dt);
            return store;
        }

        /// <summary>
        /// Binds location and vehicle number as parameters, in that order.
        /// </summary>
        public List<VW_TyreDetails_New> GetTyreDetailBranchWIseBasedonVehicle(string BaseLocation, string VehicelNo)
        {
            string str = "exec USP_Get_TyreDetail_BranchWIse_BasedonVehicle_NEW_NewPortal @BaseLocation,@VehicelNo";
            DataTable dt = GF.GetDataTableFromSP(str, new SqlParameter("@BaseLocation", BaseLocation), new SqlParameter("@VehicelNo", VehicelNo));
            List<VW_TyreDetails_New> store = DataRowToObject.CreateListFromTable<VW_TyreDetails_New>(dt);
            return store;
        }

        /// <summary>
        /// Same procedure as EditTyreRemoval. ChkDate is bound as a string here, so the server
        /// converts it to a date.
        /// </summary>
        public DataTable UpdateDismountTyre(string CheckVhNo, decimal RemovalKM, string TYRE_ID, string BaseUserName, decimal DistanceCovered, decimal PerKMCost, string BaseLocationCode, string ChkDate, decimal LifeOfTyre)
        {
            string StrSql = "exec USP_UpdateDismountTyreDtl_New_NewPortal @CheckVhNo,@RemovalKM" +
                         ",@TYRE_ID,@BaseUserName,@DistanceCovered,@PerKMCost" +
                         ",@BaseLocationCode,@ChkDate,@LifeOfTyre";
            SqlParameter[] parameters = { new SqlParameter("@CheckVhNo", CheckVhNo), new SqlParameter("@RemovalKM", RemovalKM), new SqlParameter("@TYRE_ID", TYRE_ID), new SqlParameter("@BaseUserName", BaseUserName), new SqlParameter("@DistanceCovered", DistanceCovered),
                new SqlParameter("@PerKMCost", PerKMCost), new SqlParameter("@BaseLocationCode", BaseLocationCode), new SqlParameter("@ChkDate", ChkDate), new SqlParameter("@LifeOfTyre", LifeOfTyre) };
            int count = GF.SaveRequestServices(StrSql.Replace("'", "''"), "UpdateDismountTyre", parameters);
            DataTable dt = GF.GetDataTableFromSP(StrSql, parameters);
            return dt;
        }
        /// <summary>
        /// Sends seven typed parameters to the tyre update procedure after the SaveRequestServices
        /// step. The date is again passed as a string.
        /// </summary>
        public DataTable UpdateTyre(string CheckVhNo, string ChkDate, decimal RemovalKM, string TYRE_ID, string BaseUserName, string BaseLocationCode, decimal LifeOfTyre)
        {
            string StrSql = "exec USP_UpdateTyreDtl_NewPortal @CheckVhNo" +
                        ",@ChkDate,@RemovalKM,@TYRE_ID,@BaseUserName" +
                        ",@BaseLocationCode,@LifeOfTyre";
            SqlParameter[] parameters = { new SqlParameter("@CheckVhNo", CheckVhNo), new SqlParameter("@ChkDate", ChkDate), new SqlParameter("@RemovalKM", RemovalKM), new SqlParameter("@TYRE_ID", TYRE_ID),
                new SqlParameter("@BaseUserName", BaseUserName), new SqlParameter("@BaseLocationCode", BaseLocationCode), new SqlParameter("@LifeOfTyre", LifeOfTyre) };
            int count = GF.SaveRequestServices(StrSql.Replace("'", "''"), "UpdateTyre", parameters);
            DataTable dt = GF.GetDataTableFromSP(StrSql, parameters);
            return dt;
        }

        /// <summary>
        /// Binds the truck number and returns the fitment-time check table.
        /// </summary>
        public DataTable GetValid_Fitment(string TruckNo)
        {
            string str = "exec USP_CHEAKFITMENTTIME @TruckNo";
            DataTable dt = GF.GetDataTableFromSP(str, new SqlParameter("@TruckNo", TruckNo));
            return dt;
        }
        #endregion

        #region TyreInternal
        /// <summary>
        /// Takes no arguments and maps the old-tyre rows onto the tyre history model.
        /// </summary>
        public List<LANNEDOR_FLEET_TYREMST_HISTORY> GetOldTyreList()
        {
            string str = "exec  USP_OldTyre_List_NEW_NewPortal";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_FLEET_TYREMST_HISTORY> store = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_TYREMST_HISTORY>(dt);
            return store;
        }

        /// <summary>
        /// The second and third slots carry the literals 'I' and 'INTERNAL', not the Suffix and
        /// Actions arguments. LifeofTyreRemaining is formatted by the current culture.
        /// </summary>
        public DataTable Internalsubmit(string TYRE_ID, string Suffix, string Actions, string UserName, string BaseLocation, decimal LifeofTyreRemaining)
        {
            string str = "exec  USP_UpdateOldTyreDtl_New_NewPortal'" + TYRE_ID + "','I'," +
                 "'INTERNAL','" + UserName + "','" + BaseLocation + "','" + LifeofTyreRemaining + "'";
            int count = GF.SaveRequestServices(str.Replace("'", "''"), "Internalsubmit");
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }
        #endregion

        #region TyreAfterInternal
        /// <summary>
        /// Sends the tyre id quoted and maps the claim list rows.
        /// </summary>
        public List<LANNEDOR_FLEET_TYREMST_HISTORY> GetTyresListClaim(string TYRE_ID)
        {
            string str = "exec  USP_TyresList_Claim_NewPortal '" + TYRE_ID + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_FLEET_TYREMST_HISTORY> store = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_TYREMST_HISTORY>(dt);
            return store;
        }

        /// <summary>
        /// Sends the tyre id quoted and maps the remold list rows.
        /// </summary>
        public List<LANNEDOR_FLEET_TYREMST_HISTORY> GetTyresListRemold(string TYRE_ID)
        {
            string str = "exec  USP_TyresList_Remold_NewPortal '" + TYRE_ID + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_FLEET_TYREMST_HISTORY> store = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_TYREMST_HISTORY>(dt);
            return store;
        }

        /// <summary>
        /// Sends the tyre id quoted and maps the sale list rows.
        /// </summary>
        public List<LANNEDOR_FLEET_TYREMST_HISTORY> GetTyresListSale(string TYRE_ID)
        {
            string str = "exec  USP_TyresList_Sale_NewPortal '" + TYRE_ID + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_FLEET_TYREMST_HISTORY> store = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_TYREMST_HISTORY>(dt);
            return store;
        }

        /// <summary>
        /// The status, action, active-flag and suffix slots hold the literals 'Pending', 'CLAIM',
        /// 'N' and 'c' rather than the like-named arguments. CLAIM_AMT and Dist_Covered are
        /// culture-formatted decimals.
        /// </summary>
        public DataTable Claimsubmit(string TYRE_ID, string CLAIM_REMOLD_SALE_ID, string ClaimDT, string BaseLocationCode, string VENDORCODE, string TYRE_STATUS, string ACTIONS,
            decimal CLAIM_AMT, string Remark, string TYRE_ACTIVEFLAG, string Suffix, decimal Dist_Covered, string BaseUserName)
        {
            string str = "exec USP_TYRE_CLAIM_UPDATE_NewPortal '" + TYRE_ID + "', '" + CLAIM_REMOLD_SALE_ID + "'," +
                 "'" + ClaimDT + "','" + BaseLocationCode + "','" + VENDORCODE + "','Pending','CLAIM'," +
                 "'" + CLAIM_AMT + "', '" + Remark + "','N','c','" + Dist_Covered + "','" + BaseUserName + "'";
            int count = GF.SaveRequestServices(str.Replace("'", "''"), "Claimsubmit");
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Status, action and suffix are the literals 'Pending', 'REMOLD' and 'R'. Dist_Covered is
        /// culture-formatted, and the user name comes last.
        /// </summary>
        public DataTable TyreRemoldsubmit(string TYRE_ID, string CLAIM_REMOLD_SALE_ID, string ClaimDT, string BaseLocationCode, string VENDORCODE, string TYRE_STATUS, string ACTIONS, string Suffix, decimal Dist_Covered, string BaseUserName)
        {
            string str = "exec USP_TYRE_REMOLD_UPDATE_NewPortal '" + TYRE_ID + "', '" + CLAIM_REMOLD_SALE_ID + "'," +
                 "'" + ClaimDT + "','" + BaseLocationCode + "','" + VENDORCODE + "','Pending','REMOLD','R','" + Dist_Covered + "','" + BaseUserName + "'";
            int count = GF.SaveRequestServices(str.Replace("'", "''"), "TyreRemoldsubmit");
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// The action slot is fixed to 'SALE'. ChequeDate, a DateTime, is inserted in the current
        /// culture's default date-time format, and the five decimal amounts are culture-formatted
        /// too.
        /// </summary>
        public DataTable TyreSalesubmit(string TYRE_ID, string CLAIM_REMOLD_SALE_ID, string VENDORCODE, string TYRE_STATUS, decimal SALE_AMT, string MobileNo, string BaseLocationCode,
           string PaymentMode, string CashLedger, string ChequeNo, DateTime ChequeDate, decimal ChequeAmount, decimal CashAmount, string Accode, string BankLedger, decimal PayAmount, string BaseUserName)
        {
            string str = "exec USP_TyreSale_Payment_NewPortal '" + TYRE_ID + "', '" + CLAIM_REMOLD_SALE_ID + "'," +
                 "'" + VENDORCODE + "','SALE','" + SALE_AMT + "','" + MobileNo + "','" + BaseLocationCode + "'" +
                ",'" + PaymentMode + "','" + CashLedger + "','" + ChequeNo + "','" + ChequeDate + "','" + ChequeAmount + "'" +
                ",'" + CashAmount + "','" + Accode + "','" + BankLedger + "','" + PayAmount + "','" + BaseUserName + "'";
            int count = GF.SaveRequestServices(str.Replace("'", "''"), "TyreSalesubmit");
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }
        #endregion

        #region UpdateRemoldTyre
        /// <summary>
        /// Sends date range, vendor and bill number positionally and maps the remold list rows.
        /// </summary>
        public List<UpdateRemoldTyreList> Get_RemoldList(string FromDate, string ToDate, string VendorCode, string BillNo)
        {
            string str = "exec USP_RemoldList_NewPortal '" + FromDate + "','" + ToDate + "','" + VendorCode + "','" + BillNo + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<UpdateRemoldTyreList> cc = DataRowToObject.CreateListFromTable<UpdateRemoldTyreList>(dt);
            return cc;
        }

        /// <summary>
        /// Maps the remold detail rows for one id.
        /// </summary>
        public List<RemoldTyreList_DET> Get_RemoldListDet(string id)
        {
            string str = "exec USP_RemoldList_Dtls_NewPortal '" + id + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<RemoldTyreList_DET> cc = DataRowToObject.CreateListFromTable<RemoldTyreList_DET>(dt);
            return cc;
        }

        /// <summary>
        /// Sends branch and financial year and returns the bill number table.
        /// </summary>
        public DataTable GENERATE_BILLNO(string Brcd, string Finyear)
        {
            string str = "EXEC USP_GEN_REMOLD_BILLNO_NewPortal '" + Brcd + "','" + Finyear + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// The batch declares a local variable, passes it as the OUTPUT third argument and then
        /// selects it. The voucher number therefore comes back as a one-row table with column
        /// voucherNo, not as an output parameter.
        /// </summary>
        public DataTable GENERATE_VoucherNO(string Brcd, string Finyear)
        {
            string str = "declare @voucherNo varchar(100)  EXEC usp_next_VoucherNo '" + Brcd + "','" + Finyear + "',@voucherNo output  select @voucherNo as voucherNo";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// Sends twenty-four positional values. REMOLD_AMT is a double and the tax and TDS figures
        /// are decimals, all formatted by the current culture before quoting.
        /// </summary>
        public DataTable UpdateRemoldTyreSubmit(int SR_NO, string TYRE_ID, string BILL_NO, string CLAIM_REMOLD_SALE_ID, string STATUS, string VendorCode, double REMOLD_AMT, string Rejection,
            string REMOLD_YN, string BaseLocationCode, decimal StaxOnAmount, string GSTType, decimal GSTPercentage, decimal NETAMT,
            string StateCode, decimal StaxRate, decimal TDSRate, decimal TDSAmount, string TDSAcccode, string TDSAccdesc, string PANNO, string BaseUserName, string BaseCompanyCode, string BaseFinYear)
        {
            string StrSql = "exec USP_TyreRemold_Payment_NewPortal '" + SR_NO + "','" + TYRE_ID + "','" + BILL_NO + "'" +
                         ",'" + CLAIM_REMOLD_SALE_ID + "','" + STATUS + "','" + VendorCode + "','" + REMOLD_AMT + "'" +
                         ",'" + Rejection + "','" + REMOLD_YN + "','" + BaseLocationCode + "','" + StaxOnAmount + "'" +
                         ",'" + GSTType + "','" + GSTPercentage + "','" + NETAMT + "','" + StateCode + "'" +
                         ",'" + StaxRate + "','" + TDSRate + "','" + TDSAmount + "','" + TDSAcccode + "'" +
                         ",'" + TDSAccdesc + "','" + PANNO + "','" + BaseUserName + "','" + BaseCompanyCode + "','" + BaseFinYear + "'";
            int count = GF.SaveRequestServices(StrSql.Replace("'", "''"), "UpdateRemoldTyreSubmit");
            DataTable dt = GF.GetDataTableFromSP(StrSql);
            return dt;
        }

        /// <summary>
        /// The tag passed to SaveRequestServices is RemoldBillEntryGSTTransaction, not the method
        /// name. NETAMT is culture-formatted.
        /// </summary>
        public DataTable UpdateRemoldTyreGSTSubmit(string BILL_NO, string BaseLocationCode, string BaseFinYear, string BaseUserName, string BaseCompanyCode, string VoucherNo, decimal NETAMT)
        {
            string StrSql = "exec usp_Vendor_RemoldTyre_Billentry_transaction_Ver1GST '" + BILL_NO + "'" +
                         ",'" + BaseLocationCode + "','" + BaseFinYear + "','" + BaseUserName + "','" + BaseCompanyCode + "'" +
                         ",'" + VoucherNo + "','" + NETAMT + "'";
            int count = GF.SaveRequestServices(StrSql.Replace("'", "''"), "RemoldBillEntryGSTTransaction");
            DataTable dt = GF.GetDataTableFromSP(StrSql);
            return dt;
        }

        #endregion

        #region UpdateClimeTyre

        /// <summary>
        /// Sends date range, vendor and bill number and maps the claim rows onto the remold detail
        /// model.
        /// </summary>
        public List<RemoldTyreList_DET> Get_ClaimTyreList(string FromDate, string ToDate, string VendorCode, string BillNo)
        {
            string str = "exec USP_ClaimList_NewPortal '" + FromDate + "','" + ToDate + "','" + VendorCode + "','" + BillNo + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<RemoldTyreList_DET> cc = DataRowToObject.CreateListFromTable<RemoldTyreList_DET>(dt);
            return cc;
        }

        /// <summary>
        /// An empty literal sits between PaymentMode and ChequeNo, filling a procedure slot this
        /// method takes no argument for. ChequeDate is forwarded as the caller's string.
        /// </summary>
        public DataTable UpdateClimeTyreSubmit(int SR_NO, string TYRE_ID, string CLAIM_REMOLD_SALE_ID, string VendorCode, string STATUS, double REMOLD_AMT, string Rejection,
            string REMOLD_YN, string BaseLocationCode, string PaymentMode, string ChequeNo, string ChequeDate, decimal ChequeAmount, decimal CashAmount,
            string CashLedger, string BankLedgerName, decimal NetPay, string BaseUserName)
        {
            string StrSql = "exec USP_TyreClaim_Payment_NewPortal '" + SR_NO + "','" + TYRE_ID + "','" + CLAIM_REMOLD_SALE_ID + "'" +
                         ",'" + VendorCode + "','" + STATUS + "','" + REMOLD_AMT + "','" + Rejection + "'" +
                         ",'" + REMOLD_YN + "','" + BaseLocationCode + "'" +
                         " ,'" + PaymentMode + "','','" + ChequeNo + "','" + ChequeDate + "','" + ChequeAmount + "'" +
                         ",'" + CashAmount + "','" + CashLedger + "','" + BankLedgerName + "','" + NetPay + "','" + BaseUserName + "'";
            int count = GF.SaveRequestServices(StrSql.Replace("'", "''"), "UpdateClimeTyreSubmit");
            DataTable dt = GF.GetDataTableFromSP(StrSql);
            return dt;
        }
        #endregion

        #region Remold_Tyre_Bill_payment

        /// <summary>
        /// Sends date range, vendor and bill number and maps the bill payment rows.
        /// </summary>
        public List<RemoldTyreBillPayment> Get_RemoldTyreBillPaymentList(string FromDate, string ToDate, string VendorCode, string BillNo)
        {
            string str = "exec USP_RemoldBillList_NewPortal '" + FromDate + "','" + ToDate + "','" + VendorCode + "','" + BillNo + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<RemoldTyreBillPayment> cc = DataRowToObject.CreateListFromTable<RemoldTyreBillPayment>(dt);
            return cc;
        }

        /// <summary>
        /// Passes an empty third argument, and the procedure returns the next number as a result
        /// set. GENERATE_VoucherNO uses an output parameter instead.
        /// </summary>
        public DataTable NextVoucherno(string Brcd, string Finyear)
        {
            string str = "EXEC usp_next_VoucherNo_Wo_Output_NewPortal '" + Brcd + "','" + Finyear + "',''";
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        /// <summary>
        /// INSERT ... SELECT with no column list, so the ten bill-header columns followed by
        /// voucher number, NETAMT, current amount and pending amount must match the payment-detail
        /// table's column order. It copies one row per header row with that BILLNO, and none if the
        /// bill number is unknown.
        /// </summary>
        public DataTable InsertInToLANNEDOR_VENDORBILL_PAYDET(string voucherNo, decimal CurrentAmt, Double pendamt, string BILLNO)
        {
            string str = "INSERT INTO [LANNEDOR_VENDORBILL_PAYDET] SELECT [BILLNO],[BILLSF],[BRCD],[BILLDT],[VENDORCODE],[VENDORNAME],[VENDORBILLDT],[VENDORBILLNO],[DUEDT],[PAYDT],@voucherNo,[NETAMT],@CurrentAmt,@pendamt  FROM  LANNEDOR_vendorbill_hdr WHERE BILLNO=@BILLNO";
            SqlParameter[] parameters = { new SqlParameter("@voucherNo", voucherNo), new SqlParameter("@CurrentAmt", CurrentAmt), new SqlParameter("@pendamt", pendamt), new SqlParameter("@BILLNO", BILLNO) };
            int count = GF.SaveRequestServices(str.Replace("'", "''"), "InsertInToLANNEDOR_VENDORBILL_PAYDET", parameters);
            DataTable dt = GF.GetDataTableFromSP(str, parameters);
            return dt;
        }

        /// <summary>
        /// Runs two updates with one parameter array. First the header: pendamt drops by CurrentAmt
        /// (null counts as 0, so 1200 less 500 leaves 700 and null less 500 leaves -500), and
        /// voucher and dates are stamped. Then the detail rows get voucher and pay date.
        /// SaveRequestServices gets both texts joined by " - ", and only the first update's table
        /// is returned.
        /// </summary>
        public DataTable UpdateVendorbill_det(decimal CurrentAmt, string selectDate, string voucherNo, string BILLNO)
        {
            string str = "update LANNEDOR_vendorbill_hdr set pendamt=isnull(pendamt,0)-@CurrentAmt,finclosedt=@selectDate,voucherNo=@voucherNo,PAYDT=@selectDate where BillNo=@BILLNO";
            string str1 = "update LANNEDOR_vendorbill_det set voucherNo=@voucherNo,PAYDT=@selectDate where BillNo=@BILLNO";
            SqlParameter[] parameters = { new SqlParameter("@CurrentAmt", CurrentAmt), new SqlParameter("@selectDate", selectDate), new SqlParameter("@voucherNo", voucherNo), new SqlParameter("@BILLNO", BILLNO) };
            int count = GF.SaveRequestServices(str.Replace("'", "''") + " - " + str1.Replace("'", "''"), "UpdateVendorbill_det", parameters);
            DataTable dt = GF.GetDataTableFromSP(str, parameters);
            DataTable dt1 = GF.GetDataTableFromSP(str1, parameters);
            return dt;
        }

        /// <summary>
        /// The header update from UpdateVendorbill_det on its own, with the same pendamt arithmetic
        /// and parameters.
        /// </summary>
        public DataTable UpdateVendorbill_hdr(decimal CurrentAmt, string selectDate, string voucherNo, string BILLNO)
        {
            string str = "update LANNEDOR_vendorbill_hdr set pendamt=isnull(pendamt,0)-@CurrentAmt,finclosedt=@selectDate,voucherNo=@voucherNo,PAYDT=@selectDate where BillNo=@BILLNO";
            SqlParameter[] parameters = { new SqlParameter("@CurrentAmt", CurrentAmt), new SqlParameter("@selectDate", selectDate), new SqlParameter("@voucherNo", voucherNo), new SqlParameter("@BILLNO", BILLNO) };
            int count = GF.SaveRequestServices(str.Replace("'", "''"), "UpdateVendorbill_hdr", parameters);
            DataTable dt = GF.GetDataTableFromSP(str, parameters);
            return dt;
        }

        /// <summary>
        /// Every &amp; is replaced with &amp;amp; and the result trimmed before binding, e.g. "  A
        /// &amp; B " becomes "A &amp;amp; B". A null argument throws before anything runs. The
        /// first cell of the first row is returned; an empty result makes Rows[0] throw, and the
        /// catch rethrows it.
        /// </summary>
        public string Remold_Tyre_Bill_payments(string Xml_Other_Details)
        {
            string str = "exec USP_RemoldTyreBill_payments @Xml_Other_Details";
            SqlParameter[] parameters = { new SqlParameter("@Xml_Other_Details", Xml_Other_Details.Replace("&", "&amp;").Trim()) };
            int count = GF.SaveRequestServices(str.Replace("'", "''"), "Remold_Tyre_Bill_payments", parameters);
            DataTable dt = GF.GetDataTableFromSP(str, parameters);
            string cc = "";
            try
            {
                cc = dt.Rows[0][0].ToString();
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return cc;

        }
        #endregion

        /// <summary>
        /// The placeholder order puts Type after TripSheetStatus, unlike the method's own argument
        /// order. The procedure receives values by placeholder position, so that sequence, not the
        /// C# signature, sets the mapping.
        /// </summary>
        public List<LANNEDOR_FLEET_VEHICLE_ISSUE> Get_TripSheetView_List_By_Id(string TreepId, string Type, string FromDate, string ToDate, string TripSheetStatus, string Branch, string Driverwise, string Vehiclewise)
        {
            string str = "USP_VEHICLEISSUEVIEWPRINT_Query_NewPortal @TreepId,@FromDate,@ToDate,@TripSheetStatus,@Type,@Branch,@Driverwise,@Vehiclewise";
            DataTable dt = GF.GetDataTableFromSP(str, new SqlParameter("@TreepId", TreepId), new SqlParameter("@FromDate", FromDate), new SqlParameter("@ToDate", ToDate), new SqlParameter("@TripSheetStatus", TripSheetStatus),
                new SqlParameter("@Type", Type), new SqlParameter("@Branch", Branch), new SqlParameter("@Driverwise", Driverwise), new SqlParameter("@Vehiclewise", Vehiclewise));
            List<LANNEDOR_FLEET_VEHICLE_ISSUE> store = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_VEHICLE_ISSUE>(dt);
            return store;
        }

        /// <summary>
        /// UNION adds one All/All row, taken with TOP 1 from the location table so it appears only
        /// when that table has rows, to the active locations labelled "code : name". UNION also
        /// removes duplicates, and with no ORDER BY the row order is not fixed. ToList copies the
        /// list.
        /// </summary>
        public List<Lannedor_Master_General> GetBranchFrom(string Serach)
        {
            string str = "select top 1 CodeId='All',CodeDesc='All' from lannedor_location union select loccode,LOCNAME=LocCode+' : '+LocName  from lannedor_location where activeFlag='Y'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<Lannedor_Master_General> store = DataRowToObject.CreateListFromTable<Lannedor_Master_General>(dt);
            store = store.ToList();
            return store;
        }
        #region JobOrderJOB_ORDER_VIEW

        /// <summary>
        /// Null fields of VM become empty strings inside the quotes, because C# concatenation
        /// treats null as empty. The dates are forwarded as their string form.
        /// </summary>
        public DataTable GetJobOrderViewList(JobOrderCriteria VM, string CompanyCode)
        {
            string str = "exec Usp_GetJobOrderViewList '" + VM.JobOrderNo + "','" + VM.FromDate + "','" + VM.ToDate + "','" + VM.OrderStatus + "',"
                    + "'" + CompanyCode + "'";
            return GF.GetDataTableFromSP(str);
        }

        /// <summary>
        /// Sends branch and user and maps the free-driver rows onto the driver master model.
        /// </summary>
        public List<LANNEDOR_FLEET_DRIVERMST> GetFreeDriverForTrip(string BRCD, string UserName)
        {
            string str = "EXEC USP_GetFreeDriverForTrip '" + BRCD + "','" + UserName + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<LANNEDOR_FLEET_DRIVERMST> StoreTerminalArea = DataRowToObject.CreateListFromTable<LANNEDOR_FLEET_DRIVERMST>(dt);
            return StoreTerminalArea;
        }
        /// <summary>
        /// Passes the six filters positionally and maps the tyre document rows.
        /// </summary>
        public List<TyreDetailsList> Get_TyreDetailsViewprint(string Document, string VendorCode, string FromDate, string ToDate, string BaseLocationCode, string BillType)
        {
            string str = "exec USP_Get_TyreDocumentNo_Details '" + Document + "','" + VendorCode + "','" + FromDate + "','" + ToDate + "','" + BaseLocationCode + "','" + BillType + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            List<TyreDetailsList> StoreTerminalArea = DataRowToObject.CreateListFromTable<TyreDetailsList>(dt);
            return StoreTerminalArea;
        }

        /// <summary>
        /// Unlike Get_ValidJobOrderNo, this checks for rows first: no rows gives an empty string
        /// instead of an exception.
        /// </summary>
        public string CheckJoborderbalnaceLocationchangeDetail(string JobOrderNo)
        {
            string str = "EXEC USP_CheckJoborderbalnaceLocationchange '" + JobOrderNo + "'";
            DataTable dt = GF.GetDataTableFromSP(str);
            string cc = "";
            if (dt.Rows.Count > 0)
            {
                cc = dt.Rows[0][0].ToString();
            }
            return cc;
        }

        /// <summary>
        /// Takes one XML argument. SaveRequestServices receives the quote-doubled text under the
        /// procedure's name before the procedure runs, and its table is returned.
        /// </summary>
        public DataTable JobOrderBalanceLocatonChange_Submit(string XML_DocketNo)
        {
            string str = "exec USP_JoborderbalnaceLocationchangeSubmit '" + XML_DocketNo + "'";
            int count = GF.SaveRequestServices(str.Replace("'", "''"), "USP_JoborderbalnaceLocationchangeSubmit");
            DataTable rt = GF.GetDataTableFromSP(str);
            return rt;
        }

        #endregion
    }
}
