/*
 * Declares the WCF request-reply contract for fleet work: trips with their advances and expenses,
 * fuel slips, brands and cards, job orders and their approval and closing, checklists, vehicle
 * documents, drivers, route expense rates, odometer readings, and tyre fitment, removal,
 * interchange, claim, remold and sale. Callers use a generated proxy. Lookups return typed lists,
 * DataTables or single values, and writes return a DataTable, a bool or a string. Multi-row writes
 * pass their rows as XML strings, sometimes several in one call, so the contract carries only text
 * and the implementation decides how to read it. Only one operation overrides its wire name.
 */
using GallaVex.Models;
using NORBERIO.ViewModels;
using OBLELIN.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;

namespace GallaVex
{
    /// <summary>
    /// With no Name or Namespace set, the contract is identified by the interface name in the
    /// default namespace. Renaming the interface breaks proxies generated from it.
    /// </summary>
    [ServiceContract]
    public interface IFleetService
    {
        /// <summary>
        /// This is a separate operation from the DoWork on other contracts, because each contract
        /// has its own operation names. It is still request-reply, so callers wait for a reply.
        /// </summary>
        [OperationContract]
        void DoWork();

        [OperationContract]
        List<GallaVex.Models.Lannedor_Master_General> GetSelectedVechical();

        /// <summary>
        /// This four-string overload keeps the plain name GetValidDriverList on the wire. It takes
        /// a flag and a vehicle number that the three-argument overload lacks, and it returns
        /// driver rows instead of vehicle rows.
        /// </summary>
        [OperationContract]
        List<GallaVex.Models.LANNEDOR_FLEET_DRIVERMST> GetValidDriverList(string driverName, string BranCode, string Flag, string VechicalNo);

        /// <summary>
        /// Clients see this overload only as GetValidDriverList2. Without the Name, two operations
        /// would share the name GetValidDriverList, which WCF rejects when the service host opens.
        /// </summary>
        [OperationContract(Name = "GetValidDriverList2")]
        List<lannedor_VEHICLE_HDR> GetValidDriverList(string driverName, string BranCode, string VendorType);

        [OperationContract]
        DataTable GetDriverDetails_New(string Driver_Id);

        [OperationContract]
        DataTable GetVechicalKM(string VechicalNo);

        [OperationContract]
        List<Lannedor_Fleet_CheckList_Detail> GetFleetCheckList();

        [OperationContract]
        List<GallaVex.Models.Lannedor_Master_General> GetFuelVendor(string BranchCode);

        /// <summary>
        /// Location, financial year, document and company arrive as four separate strings. The
        /// result is a DataTable, so the caller must read whichever column the implementation
        /// fills.
        /// </summary>
        [OperationContract]
        DataTable LanneDor_SP_GetNextDocumentCode(string LocCode, string FinYear, string Document, string BaseCompanyCode);

        /// <summary>
        /// This is one of the few fleet writes that takes a typed DateTime. Because DateTime is a
        /// value type, a validity date must always be sent, even if the caller has none.
        /// </summary>
        [OperationContract]
        DataTable Insert_Lannedor_Fleet_Drivermst_Attached(int Driver_Id, string Driver_Name, string License_No, DateTime Valdity_dt, string Manual_Driver_Code, string ActiveFlag, string EntryBy);

        [OperationContract]
        List<Lannedor_Fleet_Triprule> Get_CheckTripRule();

        /// <summary>
        /// Six XML strings (XML through XML5) travel side by side with the user and location. All
        /// are strings, so passing them in the wrong order compiles and reaches the service
        /// unchanged. Each document's position must therefore match what the implementation reads.
        /// </summary>
        [OperationContract]
        DataTable Insert_TripOpen(string username, string XML, string XML1, string XML2, string XML3, string XML4, string XML5, string BaseLocationCode);

        /// <summary>
        /// All eight filters are strings, including both dates and the flags. An empty or null
        /// filter is passed through as is, and how it narrows the result is decided by the
        /// implementation.
        /// </summary>
        [OperationContract]
        List<LANNEDOR_FLEET_VEHICLE_ISSUE> GetTripSheetData(string IssueID, string FirstDate1, string LastDate1, string BaseLocationCode, string TripsheetFlag, string VehNo, string BaseCompanyCode, string CloseType);

        [OperationContract]
        List<LANNEDOR_TRIPSHEET_ADVEXP> Get_WTRSADV(string TripSheetNo);

        /// <summary>
        /// This returns one entity rather than a list. The return type is a reference type, so the
        /// reply may be null when nothing matches.
        /// </summary>
        [OperationContract]
        LANNEDOR_FLEET_VEHICLE_ISSUE DetailsFromId(string id);

        /// <summary>
        /// The operational close takes five XML strings plus trip, location and company. The
        /// operational-and-financial close below takes four XML strings and the trip number only,
        /// so the two calls are not interchangeable.
        /// </summary>
        [OperationContract]
        DataTable TripOperationally_Close(string XML, string XML1, string XML2, string XML3, string XML4, string TripsheetNo, string Location, string Company);

        [OperationContract]
        DataTable Operationally_Financial_Close(string XML, string XML1, string XML2, string XML3, string TripsheetNo);

        [OperationContract]
        List<LANNEDOR_TRIPSHEET_ADVEXP> DetailsForTrpAdvExp(string id);

        [OperationContract]
        List<Lannedor_Trip_Expense_Master> GetNatureofexp();

        [OperationContract]
        List<lannedor_VENDOR_HDR> Get_VendHDR_List(string Brcd);

        [OperationContract]
        List<LANNEDOR_FLEET_FUELBRAND> Get_Brand_List();

        [OperationContract]
        List<Lannedor_Master_General> Get_FuelType_List();

        [OperationContract]
        List<LANNEDOR_FLEET_ENROUTE_EXP> Get_TripExp_List(string VSlipNo);

        [OperationContract]
        List<Lannedor_Fleet_Triprule> Get_Lannedor_Fleet_Trip();

        [OperationContract]
        DataTable Get_FuelSlipData(string NO);

        [OperationContract]
        DataTable Get_Oil_SlipData(string NO);

        [OperationContract]
        List<LANNEDOR_FLEET_ENROUTE_EXP> Get_Other_EnrouteExp_Details(string id);

        /// <summary>
        /// Approve and reject are two independent string flags. The contract does not stop a caller
        /// from setting both or neither, so those combinations reach the implementation.
        /// </summary>
        [OperationContract]
        DataTable USP_Trip_Other_Approve_Reject(string TripsheetNo, string IsApprove, string IsReject);

        [OperationContract]
        DataTable Check_Is_DriverSetllementDone(string TripsheetNo);

        /// <summary>
        /// Returns the entry rows as a DataTable. GetTripFuelListForEntryList takes the same seven
        /// arguments and returns typed rows instead.
        /// </summary>
        [OperationContract]
        DataTable Get_TripFuelListForEntry(string TripSheetNo, string FromDate, string ToDate, string TripActionType, string BaseLocationCode, string TripFTType, string BaseCompanyCode);

        [OperationContract]
        DataTable Get_FuelSlip_By_Id(string Id);

        [OperationContract]
        DataTable Get_FuelSlip_Row_By_ID(string Id, string brcd);

        /// <summary>
        /// This has thirteen arguments. Quantity, rate and amount are separate decimals, so the
        /// contract does not tie amount to quantity times rate; for example, 50 litres at 90.5
        /// arrives with whatever amount the caller sends, not necessarily 4525. SLIPTYPE is the
        /// only int here.
        /// </summary>
        [OperationContract]
        DataTable USP_FLEET_INSERT_FUELSLIP_DETAILS(string VSlipNo, string FUELSLIPNO, string FUELVENDOR, decimal QUANTITYINLITER, decimal RATE, decimal AMOUNT, string BaseUserName, string BaseLocationCode, string VehicleNo, int SLIPTYPE, string BaseCompanyCode, string BaseFinYear, string yearSuffix);

        /// <summary>
        /// The int serial number here is the same kind of key the update operation takes as SRNO.
        /// </summary>
        [OperationContract]
        DataTable Usp_Get_Fuel_Edit_Record(int SrNo);

        /// <summary>
        /// The update keys the row by an int SRNO. It has no slip type, company, financial year or
        /// year suffix arguments, so those values cannot be supplied through this operation.
        /// </summary>
        [OperationContract]
        DataTable USP_FLEET_UPDATE_FUELSLIP_DETAILS(string VSlipNo, string FUELSLIPNO, string FUELVENDOR, decimal QUANTITYINLITER, decimal RATE, decimal AMOUNT, string BaseUserName, string BaseLocationCode, string VehicleNo, int SRNO);

        [OperationContract]
        DataTable USP_FLEET_THC_FUEL_QUERY(string THCNO, string FromDate, string ToDate, string BaseLocationCode, string BaseCompanyCode);

        [OperationContract]
        List<LANNEDOR_FLEET_WORKGROUPMST> Get_AllWorkGroupList(string Type);

        [OperationContract]
        List<Lannedor_Fleet_TaskTypeMst> Get_TaskTypeList();

        [OperationContract]
        List<LANNEDOR_FLEET_GENERALTASKMST> Get_TaskDescriptionList(string GRPCD);

        [OperationContract]
        List<lannedor_PO_SKU_Master> Get_SKU_MasterList();

        [OperationContract]
        List<Lannedor_Fleet_spareParthdr> Get_SpareParthdrList(string W_GRPDC);

        [OperationContract]
        List<lannedor_VENDOR_HDR> Get_Vendor_List(string BaseLocation);

        [OperationContract]
        List<lannedor_VEHICLE_HDR> Get_Vehicles_List(string searchTerm);

        /// <summary>
        /// All ten arguments are strings, covering several job order parts plus branch, year, XML,
        /// company and year value. A transposed pair compiles silently, so call sites must follow
        /// this exact order.
        /// </summary>
        [OperationContract]
        DataTable AddJobOrder(string Job_OrderHdrInsertUpdate, string Job_OrderDetInsertUpdate, string Job_OrderDetInsertUpdate1, string SMJob_OrderDetInsert, string Job_EstSparePart, string BRCD, string FIN_YEAR, string XML, string CompanyCode, string YearValFirst);

        /// <summary>
        /// Closing takes the job order number and three more strings alongside user, branch and
        /// year, all positional strings.
        /// </summary>
        [OperationContract]
        DataTable CloseJobOrder(string JOB_ORDER_NO, string UJHdrCXML, string UJTIUXML, string UJActSPXML, string UserName, string BRCD, string FIN_YEAR);

        [OperationContract]
        DataTable GetValid_Vehicle_NO(string Vehicle_NO);

        [OperationContract]
        DataTable GetVW_JOBSHEET_SUMMARY(string NO);

        [OperationContract]
        List<LANNEDOR_FLEET_PM_JOBORDER_HDR> Get_JOBORDER_HDRList(string No);

        [OperationContract]
        List<GallaVex.Models.LANNEDOR_FLEET_PM_JOBORDER_DET> Get_JOBORDER_DETList(string No);

        [OperationContract]
        List<GallaVex.Models.LANNEDOR_FLEET_PM_JOBORDER_SPARE_EST_DET> Get_SPARE_EST_DETList(string No);

        [OperationContract]
        List<OBLELIN_Job_Order_AdvanceEntry> Get_JOBORDER_Advance(string No);

        /// <summary>
        /// This check returns a string. GetValid_JobOrder_NO and GetValid_JOB_ORDER_NO below are
        /// separate operations that return DataTables and differ in arguments, so callers must pick
        /// by signature, not by name alone.
        /// </summary>
        [OperationContract]
        string Get_ValidJobOrderNo(string NO);

        [OperationContract]
        DataTable GetSparePart_NO(string Type);

        [OperationContract]
        DataTable GetValid_JobOrder_NO(string No);

        [OperationContract]
        DataTable ServiceCentreType_Changes(string No, string SERVICE_CENTER_TYPE, string VENDOR_CODE, string WS_LOCCODE);

        /// <summary>
        /// The approve list and the generate-approve list below take identical six-string
        /// arguments. Only the operation name selects which result set comes back.
        /// </summary>
        [OperationContract]
        DataTable Get_ApproveList(string JobNo, string FromDate, string ToDate, string JobCardType, string BaseLocationCode, string BaseCompanyCode);

        [OperationContract]
        DataTable Get_GenerateApproveList(string JobNo, string FromDate, string ToDate, string JobCardType, string BaseLocationCode, string BaseCompanyCode);

        [OperationContract]
        DataTable Get_dtCheckAmt(string JobNo, string UserName);

        [OperationContract]
        DataTable Get_dtLoginUsesDet(string UserName);

        /// <summary>
        /// The level is a double, so a whole level such as 2 arrives as 2.0, and any comparison the
        /// implementation makes is against a floating-point value.
        /// </summary>
        [OperationContract]
        DataTable Get_dtEmails(string JobNo, Double vLoc_Level);

        /// <summary>
        /// This has the same argument list as Get_dtEmails but is a separate operation name, so
        /// each call reaches only its own implementation.
        /// </summary>
        [OperationContract]
        DataTable Get_dtEmails_1(string JobNo, Double vLoc_Level);

        /// <summary>
        /// Unlike GetValid_JobOrder_NO, this variant also takes a company code, so the same job
        /// order number can be checked per company.
        /// </summary>
        [OperationContract]
        DataTable GetValid_JOB_ORDER_NO(string JOB_ORDER_NO, string Company_Code);

        [OperationContract]
        DataTable JobOrder_Cancel(string XML, string UserName, string CompanyCode, string BaseLocationCode);

        [OperationContract]
        DataTable Get_JobOrderClose(string JobOrderNo, string FromDt, string ToDt, string CardType, string BRCD, string CompanyCode);

        [OperationContract]
        DataTable Get_VehicleIssueSlipQuery(string VSlipId, string FromDt, string ToDt, string UpdClose, string BRCD, string TripsheetFlag, string CompanyCode);

        [OperationContract]
        List<LANNEDOR_FLEET_VEHICLE_ISSUE> Get_IssueslipData(string TripSheetNo);

        [OperationContract]
        List<LANNEDOR_TRIPSHEET_ADVEXP> Get_VehicleAdvanceData(string TripSheetNo);

        /// <summary>
        /// Takes a year string and returns a string. The contract fixes neither format.
        /// </summary>
        [OperationContract]
        string FineYear(string Year);

        [OperationContract]
        List<Account_Cash_Bank_Code> Get_adv_acccodeList(string Type, string Location);

        [OperationContract]
        List<ChgangeLoc> TopBranch();

        [OperationContract]
        List<Lannedor_Master_General> Get_DriverList(string Search);

        [OperationContract]
        List<lannedor_VEHICLE_HDR> Get_VehicleList(string Search, string baselocation);

        [OperationContract]
        List<vm_JobTripViewPrint> Get_JobOrderViewPrintList(string TripSheetNo, string FromDate, string ToDate, string Status, string BaseCompanyCode);

        [OperationContract]
        List<lannedor_trip_rutmas> GetTripRutMstDetails();

        [OperationContract]
        List<lannedor_trip_ruttran> GetTripRutTranDetails();

        /// <summary>
        /// One operation receives header XML, row XML, Entry_EditFlag and a financial year. The
        /// contract gives the flag no fixed set of values, so an unexpected value reaches the
        /// implementation unchecked.
        /// </summary>
        [OperationContract]
        DataTable AddEditTranRut(string HdrXML, string XML, string Entry_EditFlag, string Finyear);

        [OperationContract]
        List<lannedor_VEHICLE_HDR> GetVEHICLEList();

        [OperationContract]
        List<lannedor_VEHICLE_HDR> GetVEHICLE(string VehNo);

        [OperationContract]
        List<lannedor_VEHICLE_HDR> GetOdometerResion();

        [OperationContract]
        DataTable GetVEHNOCUKM(string VehNo);

        /// <summary>
        /// This mixes a decimal Tran_No, an int vehicle number and decimal readings with a string
        /// date and reason. The contract does not order Last_Km_Reading against Odometer_Reading,
        /// nor does it fix the date format.
        /// </summary>
        [OperationContract]
        DataTable TyreOdometersubmit(decimal Tran_No, int VEH_INTERNAL_NO, decimal Last_Km_Reading, decimal Odometer_Reading, string Odometer_Reading_Dt, string Odometer_Reason);

        [OperationContract]
        List<LanneDor_Master_CodeTypes> GetVehiclePartList();

        /// <summary>
        /// Reports through a string rather than a bool, so callers must compare against whatever
        /// text the implementation returns.
        /// </summary>
        [OperationContract]
        string CheckDuplicatePartName(string CodeDesc);

        [OperationContract]
        List<FuelBrandModel> GetFuelBrandList();

        [OperationContract]
        List<Lannedor_Master_General> GetFuelType();

        /// <summary>
        /// Insert and update share this exact parameter list and differ only by operation name. The
        /// operation a caller picks, not the data sent, decides which path runs.
        /// </summary>
        [OperationContract]
        bool Fleet_Fuel_Insert_LANNEDOR_FLEET_FUELBRAND(int Fuel_Brand_ID, string Fuel_Brand_Name, string VendorCode, string Fuel_Type_ID, string Active_Flag);

        [OperationContract]
        bool Fleet_Fuel_Update_LANNEDOR_FLEET_FUELBRAND(int Fuel_Brand_ID, string Fuel_Brand_Name, string VendorCode, string Fuel_Type_ID, string Active_Flag);

        [OperationContract]
        List<LANNEDOR_FLEET_FUELCARD> GetFuelCardList();

        [OperationContract]
        List<Lannedor_Master_General> GetFuelBrandFromType(string Serach);

        [OperationContract]
        List<lannedor_acctinfo> GetAccountCode();

        [OperationContract]
        List<lannedor_acctinfo> GetGroupCode();

        /// <summary>
        /// This has ten arguments, with issue and expiry dates as strings. As with the fuel brand
        /// pair, the card insert and update below differ only by operation name.
        /// </summary>
        [OperationContract]
        bool Fleet_Fuel_Insert_LANNEDOR_FLEET_FUELCARD(int Fuel_Card_ID, string Manual_Fuel_Card_No, string VendorCode, string Issue_Date, string Expiry_Date, string Vehicle_No, string Fuel_Type_ID, int Fuel_Brand_ID, string Active_Flag, string acccode);

        [OperationContract]
        bool Fleet_Fuel_Update_LANNEDOR_FLEET_FUELCARD(int Fuel_Card_ID, string Manual_Fuel_Card_No, string VendorCode, string Issue_Date, string Expiry_Date, string Vehicle_No, string Fuel_Type_ID, int Fuel_Brand_ID, string Active_Flag, string acccode);

        [OperationContract]
        List<LANNEDOR_FLEET_CHECKLIST_MST> GetListOfCheckList();

        [OperationContract]
        List<Lannedor_Master_General> GetCheckList_Category();

        [OperationContract]
        List<Lannedor_Master_General> GetCheckList_Document();

        /// <summary>
        /// Adding a checklist takes BaseLocationCode. Editing identifies the row by a decimal
        /// chk_id and takes BaseCompanyCode in that position, so the two calls do not line up
        /// argument for argument.
        /// </summary>
        [OperationContract]
        DataTable AddCheckList(string chk_cat, string Chk_Desc, string Chk_Document_Shown, string ActiveFlag, string BaseUserName,string BaseLocationCode);

        [OperationContract]
        DataTable EditCheckList(decimal chk_id, string chk_cat, string Chk_Desc, string Chk_Document_Shown, string ActiveFlag, string BaseUserName, string BaseCompanyCode);

        [OperationContract]
        List<LANNEDOR_FLEET_DOCU_TYPE_MST> GetDocumentTypeList(string DOCU_TYPE_ID, string DOCU_TYPE);

        [OperationContract]
        List<Lannedor_Master_General> GetRENEW_AUTH_ID();

        /// <summary>
        /// The insert has no id argument. The update below prepends an int DOCU_TYPE_ID and
        /// otherwise repeats the same six values in the same order.
        /// </summary>
        [OperationContract]
        DataTable Insert_Docu_Type(string DOCU_TYPE, string DECS, string APPLICABLE_STATE, int RENEW_AUTH_ID, string COST_CAPTURED, string ACTIVE_FLAG);

        [OperationContract]
        DataTable Update_Docu_Type(int DOCU_TYPE_ID, string DOCU_TYPE, string DECS, string APPLICABLE_STATE, int RENEW_AUTH_ID, string COST_CAPTURED, string ACTIVE_FLAG);

        /// <summary>
        /// Takes the same seven arguments as Get_TripFuelListForEntry but returns typed rows
        /// instead of a DataTable.
        /// </summary>
        [OperationContract]
        List<vw_FleetFuelList> GetTripFuelListForEntryList(string TripSheetNo, string FromDate, string ToDate, string TripActionType, string BaseLocationCode, string TripFTType, string BaseCompanyCode);

        [OperationContract]
        List<LANNEDOR_FLEET_VEHICLE_ISSUE> Get_DriverDetail(string TripSheetNo);

        [OperationContract]
        List<LANNEDOR_FLEET_DRIVERMST> GetDriverMstDetails();

        [OperationContract]
        List<LANNEDOR_FLEET_DRIVER_DOCDET> GetDriverDetDetails();

        /// <summary>
        /// Takes nothing and returns a string, so the value can depend only on service-side data at
        /// the moment of the call.
        /// </summary>
        [OperationContract]
        string GetMaxDriverCode();

        [OperationContract]
        DataTable GetFileName(int Id, string FileName);

        /// <summary>
        /// The view model crosses the wire, so it must be serializable by WCF, and the service
        /// works on a copy. Changes made to DVM on the service side never reach the caller. A null
        /// array and an empty array serialize differently, so the service can tell them apart.
        /// </summary>
        [OperationContract]
        DataTable AddEditDriver(DriverViewModel DVM, string[] array);

        [OperationContract]
        List<vw_TRIPROUTEEXP_VIEW> GetTripRutExpenceDetails(string Id,string RutCD);

        [OperationContract]
        List<Lannedor_Trip_Expense_Master> GetTripRutExpence();

        /// <summary>
        /// Add and edit share this operation, selected by Flag; the int ID and decimal STDRate are
        /// the only non-string values.
        /// </summary>
        [OperationContract]
        DataTable AddEditTripRutExpence(int ID, string RutExpCD, string RutCD, string VT, string FEC, decimal STDRate, string Flag, string Username);

        /// <summary>
        /// This duplicate check keys on route, vehicle type and FEC. CheckDuplicateVehicleTypeCode
        /// below keys on an id, route and vehicle type. Both answer with a string.
        /// </summary>
        [OperationContract]
        string CheckDuplicateFuelTypeCode(string RutCD,string VT, string FEC);

        [OperationContract]
        DataTable AddInsert_EnroutExpance(string XML, string mBranchCode, string mTripSheetNo, string mFinYear, string mYearVal, string BaseCompanyCode,string Username);

        [OperationContract]
        DataTable GetTripRutFuelDetails(string Id);

        [OperationContract]
        DataTable AddEditDieselRate(int RateId,string route_code, decimal RutCharge, string UserName);

        /// <summary>
        /// This has the same shape as AddEditTripRutExpence, except that a decimal KMPL replaces
        /// FEC and the standard rate.
        /// </summary>
        [OperationContract]
        DataTable AddEditTripRouteFuelExp(int ID, string RutExpCD, string RutCD, string VT, decimal KMPL, string Flag, string Username);

        [OperationContract]
        List<vw_TRIPROUTEFuelEXP_VIEW> GetTripRutFuelExpenceDetails(string Id, string RutCD);

        [OperationContract]
        string CheckDuplicateVehicleTypeCode(string Id, string RutCD, string VT);

        [OperationContract]
        List<LANNEDOR_FLEET_DOCUMENT_DET> GetDOCUTYPE_LIS();

        [OperationContract]
        List<LANNEDOR_FLEET_DOCUMENT_DET> GetDOCMGT_STATE();

        /// <summary>
        /// This has fifteen arguments. Start and expiry are DateTime values and must always be
        /// sent, since DateTime cannot be null. Reminder days is a decimal, cost is a string and
        /// the vehicle is an int. The contract does not check that expiry follows start.
        /// </summary>
        [OperationContract]
        DataTable DocumentEntrysubmit(string RENEWAL_AUTU_NAME, string DOCUMENT_NO, DateTime START_DT, DateTime EXPRITY_DT, decimal REMINDER_IN_DAYS, string APPLICABLE_STATE, string DOCU_COST, string REMARKS, string FILENAME, string BaseUserName, string ENTER_BY, int vehicleno, string Flag, int DOCU_TYPE_ID, int DOCU_ID);

        [OperationContract]
        List<LANNEDOR_FLEET_DOCUMENT_DET> GetVehicle_Active();

        [OperationContract]
        List<LANNEDOR_FLEET_DOCUMENT_DET> GetVehicle_InActive();

        /// <summary>
        /// The vehicle and document type are ints here, while most fleet lookups key vehicles by
        /// string.
        /// </summary>
        [OperationContract]
        List<LANNEDOR_FLEET_DOCUMENT_DET> GetEditDocumentEntryList(int VEHNO, int TypeId);

        [OperationContract]
        List<LANNEDOR_FLEET_DOCUMENT_DET> DocumentDetailLIST(int VEHNOActive, int DOC_TYPE_ID);

        [OperationContract]
        List<LANNEDOR_FLEET_DOCUMENT_DET> DocumentDetailLISTAll();

        [OperationContract]
        DataTable GetTyreRemovalDetail(string Id);

        [OperationContract]
        List<VW_TyreDetails_New> GetTyreRemovalList(string Id);

        [OperationContract]
        List<VW_TyreDetails_New> GetTyreRemovalListForHome(string Id);

        /// <summary>
        /// Takes the removal date as a DateTime. UpdateDismountTyre below takes the same values in
        /// the same positions but with a string date.
        /// </summary>
        [OperationContract]
        DataTable EditTyreRemoval(string TrucNo, decimal Removal_KM, string TYRE_ID, string UserName, decimal Distance, decimal Per_KM_Cost, string LocCode, DateTime RemovalDt, decimal LifeOfTyre);

        [OperationContract]
        List<TyreDetail> GetTyreDetailByTruck(string Id);

        /// <summary>
        /// Odometer is a decimal; both the current and new vehicle numbers are strings.
        /// </summary>
        [OperationContract]
        DataTable EditTyreInterchange(string TyreId, string VEHNO, string NEWVEHNO, decimal ODO, string CmpCode, string UserName);

        [OperationContract]
        List<lannedor_VEHICLE_HDR> GetVehicleBasedonTyreSize(string VehicleNo);

        [OperationContract]
        List<VW_TyreDetails_New> GetTyreDetailVehicleWIse(string CheckVhNo);

        [OperationContract]
        List<VW_TyreDetails_New> GetTyreDetailBranchWIse(string BaseLocation);

        [OperationContract]
        List<VW_TyreDetails_New> GetTyreDetailBranchWIseBasedonVehicle(string BaseLocation, string VehicelNo);

        /// <summary>
        /// This matches EditTyreRemoval position for position, except that the date is a string. A
        /// caller switching between the two must convert the date accordingly.
        /// </summary>
        [OperationContract]
        DataTable UpdateDismountTyre(string CheckVhNo, decimal RemovalKM, string TYRE_ID, string BaseUserName, decimal DistanceCovered, decimal PerKMCost, string BaseLocationCode, string ChkDate, decimal LifeOfTyre);

        /// <summary>
        /// The argument order differs from UpdateDismountTyre: the date comes second here, before
        /// the removal km.
        /// </summary>
        [OperationContract]
        DataTable UpdateTyre(string CheckVhNo, string ChkDate, decimal RemovalKM, string TYRE_ID, string BaseUserName, string BaseLocationCode, decimal LifeOfTyre);

        [OperationContract]
        DataTable GetValid_Fitment(string TruckNo);

        [OperationContract]
        List<LANNEDOR_FLEET_TYREMST_HISTORY> GetOldTyreList();

        /// <summary>
        /// Only the remaining tyre life is numeric. Actions and Suffix are free strings whose
        /// allowed values the contract does not fix.
        /// </summary>
        [OperationContract]
        DataTable Internalsubmit(string TYRE_ID, string Suffix, string Actions, string UserName, string BaseLocation, decimal LifeofTyreRemaining);

        [OperationContract]
        List<LANNEDOR_FLEET_TYREMST_HISTORY> GetTyresListClaim(string TYRE_ID);

        [OperationContract]
        List<LANNEDOR_FLEET_TYREMST_HISTORY> GetTyresListRemold(string TYRE_ID);

        [OperationContract]
        List<LANNEDOR_FLEET_TYREMST_HISTORY> GetTyresListSale(string TYRE_ID);

        /// <summary>
        /// This has thirteen arguments, with claim amount and distance as decimals and the claim
        /// date as a string. Claim, remold and sale each have their own operation rather than one
        /// shared operation with an action flag.
        /// </summary>
        [OperationContract]
        DataTable Claimsubmit(string TYRE_ID, string CLAIM_REMOLD_SALE_ID, string ClaimDT, string BaseLocationCode, string VENDORCODE, string TYRE_STATUS, string ACTIONS, decimal CLAIM_AMT, string Remark, string TYRE_ACTIVEFLAG, string Suffix, decimal Dist_Covered, string BaseUserName);

        [OperationContract]
        DataTable TyreRemoldsubmit(string TYRE_ID, string CLAIM_REMOLD_SALE_ID, string ClaimDT, string BaseLocationCode, string VENDORCODE, string TYRE_STATUS, string ACTIONS, string Suffix, decimal Dist_Covered, string BaseUserName);

        /// <summary>
        /// This has seventeen arguments. The cheque date is a DateTime and must be sent even for a
        /// cash payment. Cheque amount, cash amount, sale amount and PayAmount are separate
        /// decimals, so the contract leaves any relation between them to the implementation.
        /// </summary>
        [OperationContract]
        DataTable TyreSalesubmit(string TYRE_ID, string CLAIM_REMOLD_SALE_ID, string VENDORCODE, string TYRE_STATUS, decimal SALE_AMT, string MobileNo, string BaseLocationCode, string PaymentMode, string CashLedger, string ChequeNo, DateTime ChequeDate, decimal ChequeAmount, decimal CashAmount, string Accode, string BankLedger, decimal PayAmount, string BaseUserName);

        [OperationContract]
        List<UpdateRemoldTyreList> Get_RemoldList(string FromDate, string ToDate, string VendorCode, string BillNo);

        [OperationContract]
        List<RemoldTyreList_DET> Get_RemoldListDet(string id);

        /// <summary>
        /// Bill number and voucher number generation each take branch and financial year and answer
        /// in a DataTable. NextVoucherno further down takes the same pair as a separate operation.
        /// </summary>
        [OperationContract]
        DataTable GENERATE_BILLNO(string Brcd, string Finyear);

        [OperationContract]
        DataTable GENERATE_VoucherNO(string Brcd, string Finyear);

        /// <summary>
        /// This has twenty-four arguments. REMOLD_AMT is a double while the tax and net amounts
        /// beside it are decimals, so a value such as 0.1 is carried only as the nearest binary
        /// double. Every other identifier is a positional string.
        /// </summary>
        [OperationContract]
        DataTable UpdateRemoldTyreSubmit(int SR_NO, string TYRE_ID, string BILL_NO, string CLAIM_REMOLD_SALE_ID, string STATUS, string VendorCode, double REMOLD_AMT, string Rejection, string REMOLD_YN, string BaseLocationCode, decimal StaxOnAmount, string GSTType, decimal GSTPercentage, decimal NETAMT, string StateCode, decimal StaxRate, decimal TDSRate, decimal TDSAmount, string TDSAcccode, string TDSAccdesc, string PANNO, string BaseUserName, string BaseCompanyCode, string BaseFinYear);

        [OperationContract]
        DataTable UpdateRemoldTyreGSTSubmit(string BILL_NO, string BaseLocationCode, string BaseFinYear, string BaseUserName, string BaseCompanyCode, string VoucherNo, decimal NETAMT);

        [OperationContract]
        List<RemoldTyreList_DET> Get_ClaimTyreList(string FromDate, string ToDate, string VendorCode, string BillNo);

        /// <summary>
        /// Cheque date is a string here, unlike the DateTime cheque date of TyreSalesubmit.
        /// </summary>
        [OperationContract]
        DataTable UpdateClimeTyreSubmit(int SR_NO, string TYRE_ID, string CLAIM_REMOLD_SALE_ID, string VendorCode, string STATUS, double REMOLD_AMT, string Rejection, string REMOLD_YN, string BaseLocationCode, string PaymentMode, string ChequeNo, string ChequeDate, decimal ChequeAmount, decimal CashAmount, string CashLedger, string BankLedgerName, decimal NetPay, string BaseUserName);

        [OperationContract]
        List<RemoldTyreBillPayment> Get_RemoldTyreBillPaymentList(string FromDate, string ToDate, string VendorCode, string BillNo);

        [OperationContract]
        DataTable NextVoucherno(string Brcd, string Finyear);

        /// <summary>
        /// The three vendor-bill writes are separate operations, so each is its own request.
        /// Because no transaction flow is declared, nothing in the contract makes them succeed or
        /// fail together. pendamt is a double while CurrentAmt is a decimal.
        /// </summary>
        [OperationContract]
        DataTable InsertInToLANNEDOR_VENDORBILL_PAYDET(string voucherNo, decimal CurrentAmt, Double pendamt, string BILLNO);

        [OperationContract]
        DataTable UpdateVendorbill_det(decimal CurrentAmt, string selectDate, string voucherNo, string BILLNO);

        [OperationContract]
        DataTable UpdateVendorbill_hdr(decimal CurrentAmt, string selectDate, string voucherNo, string BILLNO);

        /// <summary>
        /// One XML string in and a string out, so both the input shape and the result text are
        /// fixed only by the implementation.
        /// </summary>
        [OperationContract]
        string Remold_Tyre_Bill_payments(string Xml_Other_Details);

        /// <summary>
        /// This takes eight string filters; dates, status, branch and the driver-wise and
        /// vehicle-wise selectors are all passed as text.
        /// </summary>
        [OperationContract]
        List<LANNEDOR_FLEET_VEHICLE_ISSUE> Get_TripSheetView_List_By_Id(string TreepId, string Type, string FromDate, string ToDate, string TripSheetStatus, string Branch, string Driverwise, string Vehiclewise);

        [OperationContract]
        List<Lannedor_Master_General> GetBranchFrom(string Serach);

        /// <summary>
        /// The criteria object is serialized and sent by value. Any change the service makes to it
        /// is not visible to the caller.
        /// </summary>
        [OperationContract]
        DataTable GetJobOrderViewList(JobOrderCriteria VM, string CompanyCode);

        [OperationContract]
        List<LANNEDOR_FLEET_DRIVERMST> GetFreeDriverForTrip(string BRCD, string UserName);

        [OperationContract]
        List<TyreDetailsList> Get_TyreDetailsViewprint(string Document, string VendorCode, string FromDate, string ToDate, string BaseLocationCode, string BillType);

        /// <summary>
        /// Takes only the job order number and returns a string.
        /// </summary>
        [OperationContract]
        string CheckJoborderbalnaceLocationchangeDetail(string JobOrderNo);

        /// <summary>
        /// The contract does not require CheckJoborderbalnaceLocationchangeDetail to be called
        /// before this submit; any ordering between the two is up to the caller.
        /// </summary>
        [OperationContract]
        DataTable JobOrderBalanceLocatonChange_Submit(string XML_DocketNo);
    }
}
