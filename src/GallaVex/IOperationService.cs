/*
 * Declares the WCF request-reply contract for operations and accounts: docket, MF, THC, DRS and
 * PRS handling, challan entry, vendor, route and vehicle lookups, freight and tax calculations,
 * purchase orders and GRN, bill submission and collection, vouchers, advices, cheque bounce and
 * bank reconciliation, and E-docket approval. Lookups return typed lists, DataTables, DataSets or
 * single values. Many writes take their rows as XML strings and answer with a DataTable, DataSet,
 * string or bool. Several calculation operations take a request object and return an object of the
 * same type, so the caller must use the returned copy. No transaction flow is declared, so each
 * operation is a standalone request, and any grouping of several calls is up to the caller.
 */
using GallaVex.Models;
using GallaVex.ViewModels;
using NORBERIO.Models;
using NORBERIO.ViewModels;
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;

namespace GallaVex
{
    /// <summary>
    /// The interface name, in the default namespace, is the contract identity. Renaming the
    /// interface or any method breaks proxies generated from it.
    /// </summary>
    [ServiceContract]
    public interface IOperationService
    {
        /// <summary>
        /// All ten filters are strings, including three dates and two lists. Each list travels
        /// inside a single string, so its separator is a convention between caller and
        /// implementation that the contract does not enforce.
        /// </summary>
        [OperationContract]
        List<LoadingSheetDatatable> DocketListForMFGeneration(string BaseLocationCode, string NextStop, string TransferMode, string DateFrom, string DateTo, string DestinationList, string DocketList, string MFDate, string LoadingBy, string RateType);

        [OperationContract]
        List<OBLELIN_Internal_Movement> InternalDocumentListForMFGeneration(string BaseLocationCode, string NextStop, string DateFrom, string DateTo);

        [OperationContract]
        List<LoadingSheetDatatable> DocketListFromLSForMFGeneration(string TCNO);

        /// <summary>
        /// Four XML strings for different record sets go in one request together with location,
        /// date, financial year, type and company. Because they arrive together, the service
        /// receives them as one unit rather than as separate calls.
        /// </summary>
        [OperationContract]
        DataTable MFGeneration(string BaseLocationCode, string LsDate, string xmlTCHDR, string xmlTCTRN, string xmlWTDS, string xmlTCTRNIM, string BaseFinYear, string Type, string BaseCompanyCode);

        [OperationContract]
        DataTable ListLsForMF(string BaseLocationCode);

        /// <summary>
        /// The DRS numbers arrive packed in one string, like the lists of
        /// DocketListForMFGeneration.
        /// </summary>
        [OperationContract]
        DataTable DRSUpdateList(string BaseLocationCode, string DateFrom, string DateTo, string DRSNoList);

        [OperationContract]
        List<vw_DRS_Summary> GetUpdateDRSSummaryList(string DRSNo);

        [OperationContract]
        List<vw_DRS_Summary> GetDRSDevelieryList(string DRSNo);

        /// <summary>
        /// This has the same argument list and return type as InsertUpdateDRS. Only the operation
        /// name decides which runs, and a false result carries no reason.
        /// </summary>
        [OperationContract]
        bool Insert_DRS_Update_Single(string empcd, string XML);

        [OperationContract]
        List<vw_dockets_for_drs_updation_New> GetUpdateDRSList(string DRSNo, string UnloadBy, string Ratetype,string Brcd);

        [OperationContract]
        List<Lannedor_Master_General> GetDeliveryResion();

        [OperationContract]
        bool InsertUpdateDRS(string empcd, string XML);

        /// <summary>
        /// This takes nine string filters, including dates, vehicle and docket. Type and
        /// TransportMode have no fixed value set in the contract.
        /// </summary>
        [OperationContract]
        DataTable THCArrivalStockUpdateList(string incomingat, string fromdt, string todt, string thcno, string departedfrom, string vehno, string Dockno, string Type ,string TransportMode);

        [OperationContract]
        List<vw_Incoming_THC> GetTHCDetailsObject(string THCNO);

        [OperationContract]
        List<vw_Stock_For_Update> GetStockUpdateObject(string THCNO,string BRCD);

        /// <summary>
        /// This has twenty-three arguments. The arrival date is a DateTime while the arrival time
        /// is a separate string, so combining them is the implementation's job. Open and close km
        /// are strings, so the contract checks neither that they are numbers nor their order.
        /// IsMathadi is a bool, but IsDeps is an int that can carry values other than 0 and 1.
        /// </summary>
        [OperationContract]
        DataTable AddEditTHCArrivalDetails(string thcno, string brcd, DateTime arrvdt, string arrvtm, string seal, string sealstatus, string inremark, string empcd, string latearrival, string openkm, string closekm, string Seal_in_Reason, decimal Charge,decimal Rate,string LoadingBy,string ChargeType,string VendorCode, string VendorName,bool IsMathadi,string SlipNo,decimal Amt,DateTime date,int IsDeps);

        [OperationContract]
        DataTable AddEditStockUpdateDetails(string thcno, string brcd, string Xml);

        [OperationContract]
        string GetSealNoDetails(string thc);

        /// <summary>
        /// Header, detail and finance values travel as three strings alongside location, year,
        /// document type and company; all are positional strings.
        /// </summary>
        [OperationContract]
        DataTable ChallanEntry(string HDR_DETAILS,string DET_DETAILS,string findetval, string BaseLocationCode, string BaseFinYear, string DOCTYP, string BaseCompanyCode);

        [OperationContract]
        List<VendorType> GetVendorType(string RouteMode);

        [OperationContract]
        List<lannedor_Delivery_Zone> GetDeliveryZone(string Location);

        [OperationContract]
        List<Vendors> GetVendorsFromVendorType(string VendorType, string Location,string Username, string documentType);

        /// <summary>
        /// This takes five string filters, including THCType. GetVendorsFromVendorType above
        /// filters by a different set, so the two lookups are not interchangeable.
        /// </summary>
        [OperationContract]
        List<Vendors> GetVendorsForChallanFromRouteVendType(string RouteMode, string RouteName, string VendType, string Location, string THCType);

        [OperationContract]
        List<lannedor_VEHICLE_HDR> GetVehicleFromVendor(string VendorType, string Vendor);

        [OperationContract]
        List<Routes> GetRouteFromRouteType(string RouteType, string Location,string IsEmpty);

        [OperationContract]
        List<Tripsheet> GetTripsheetFromVehicle(string VehicleNo);

        [OperationContract]
        List<VehicleType> GetVehicleTypeFromVehicle(string VehicleNo);

        /// <summary>
        /// This has seven string arguments: vehicle, route mode, route name, vendor type, vendor,
        /// location and THC type.
        /// </summary>
        [OperationContract]
        List<VehicleType> GetVehicleTypesForChallanFromRouteVendType(string VehicleNo, string RouteMode, string RouteName, string vendor_type, string VendorCode, string Location, string THCType);

        [OperationContract]
        List<AssignAssetBranchWise> GetBranchWiseTablet(string AsOnDate, string BrachCode, string type, string assetCode, string EmpCode);

        [OperationContract]
        List<FTLType> GetFTLTypeFromVehicle(string VehicleNo);

        [OperationContract]
        List<vw_Vehicles> GetVehicleDetails(string VehicleNo);

        [OperationContract]
        List<vw_Vehicles> GetVehicleStartKM(string VehicleNo);

        [OperationContract]
        List<Drivers> GetDriverDetailsFromTripsheet(string TripsheetNo);

        [OperationContract]
        List<Lannedor_Master_General> GetAirport(string Location);

        [OperationContract]
        List<Lannedor_Master_General> GetFlights(string AirLine, string Airport);

        [OperationContract]
        string GetFlightSchTime(string Flight, string Airport);

        [OperationContract]
        List<BookedBy> GetBookcedBy(string BookcedByTYpe,string Location, string Username);

        /// <summary>
        /// The filter object is serialized and sent by value, so the service sees a copy and any
        /// change it makes is not returned.
        /// </summary>
        [OperationContract]
        List<PRSDRSGC> GetDocketListfromPRSDRS(OBLELIN.ViewModels.GCFilter GC, string Location );

        [OperationContract]
        List<MFDetails> GeMFListFromRoute(string Route, string IsBCProcess);

        [OperationContract]
        List<ChallanCharges> GetChargesDetails(string ChargeType);

        [OperationContract]
        List<RouteSchedule> GetRouteScheduleDetails(string RouteCode, string DatDay, string DatTime);

        /// <summary>
        /// A DataSet can carry several tables in one reply. Each table needs a name to serialize,
        /// and the caller must know which table holds which part of the result.
        /// </summary>
        [OperationContract]
        DataSet GetContractDetails(string THCTYPE, string VendorCode, string RouteCode, string RouteMODE, string FTL_Type, string Vehicle, string From_City, string To_City);

        /// <summary>
        /// Takes the same single route code as StandardContractAmount, but returns a decimal
        /// instead of a string.
        /// </summary>
        [OperationContract]
        decimal GetStandardContract(string RouteCode);

        [OperationContract]
        DataTable Get_ODA_Docket_Charges(string Dockno, int Type);

        [OperationContract]
        List<lannedor_location> GetDestinationLocations(string Prefix);

        [OperationContract]
        List<lannedor_location> GetDestinationLocations_With_HQTR(string Prefix);

        [OperationContract]
        Step1Model GetStep1Details(string Location);

        /// <summary>
        /// Step two is driven by one XML string, while step one takes only a location.
        /// </summary>
        [OperationContract]
        Step2Model GetStep2Details(string strXML);

        /// <summary>
        /// The date comes back as a string, so its format is fixed by the implementation, not the
        /// contract. Callers that parse it must match that format.
        /// </summary>
        [OperationContract]
        string GetServerDate();

        [OperationContract]
        List<QuickDocketBalancecharges> GetDocketChargesDetails(string Dockno);

        [OperationContract]
        List<lannedor_custcontract_servicecharges> GetContractServiceChargessDetails(string ContractId,string TransType);

        /// <summary>
        /// The keys object is sent by value, and a new ContractKeys comes back. The caller's
        /// original object is never updated in place, so any follow-up call such as
        /// ExecuteContractMinimumFreight must be given the returned instance.
        /// </summary>
        [OperationContract]
        ContractKeys ExecuteContractLocationFreight(ContractKeys ckeys);

        [OperationContract]
        ContractKeys ExecuteContractMinimumFreight(ContractKeys ckeys);

        /// <summary>
        /// FOVCharge, TaxRate and DocketServiceTax below follow the same pattern as ContractKeys.
        /// The object sent and the object received are distinct copies.
        /// </summary>
        [OperationContract]
        FOVCharge GetFOVCharge(FOVCharge fov);

        [OperationContract]
        TaxRate GetTaxObject(TaxRate trate);

        [OperationContract]
        DocketServiceTax GetServiceTax(DocketServiceTax dst);

        [OperationContract]
        string GetBACode(string dockno);

        /// <summary>
        /// The double returned here has the same type as the maxcapacity parameter of
        /// GetProRataCharge, so it can be passed straight in.
        /// </summary>
        [OperationContract]
        double GetFTLMaxCapacity(string ftltype);

        /// <summary>
        /// All three inputs and the result are doubles. The contract puts no lower bound on
        /// maxcapacity, so a zero or negative capacity reaches the implementation unchanged.
        /// </summary>
        [OperationContract]
        double GetProRataCharge(double freightcharge, double chargedweight, double maxcapacity);

        /// <summary>
        /// Hours and minutes are separate ints, so a time of 17:45 is sent as 17 and 45. The
        /// contract does not limit them to 0–23 and 0–59.
        /// </summary>
        [OperationContract]
        int GetContractCutoffDays(string contractid, string loccode, int hours, int minutes, string transmode);

        /// <summary>
        /// This has the same time split as GetContractCutoffDays, but no contract id.
        /// </summary>
        [OperationContract]
        int GetLocationCutoffDays(string loccode, int hours, int minutes, string transmode);

        /// <summary>
        /// Charged weight is a double and the package count a long; the contract sets no range for
        /// either.
        /// </summary>
        [OperationContract]
        int GetODADays(string contractid, string cityname, double chargedweight, long pkgsno);

        [OperationContract]
        bool IsDateHoliday(DateTime dt, string loccode);

        /// <summary>
        /// The DateTime goes out and a new DateTime comes back. flag_rec is a plain bool whose
        /// effect the contract does not describe.
        /// </summary>
        [OperationContract]
        DateTime AddHolidaysToEDD(DateTime dt, string loccode, bool flag_rec);

        [OperationContract]
        DataTable GetStandardCharges(string strXMLCharges);

        /// <summary>
        /// This returns a single object rather than a list, so the reply may be null when nothing
        /// matches.
        /// </summary>
        [OperationContract]
        Lannedor_Master_General CheckDocketNo(string dockno, string loccode, string Username, string type);

        /// <summary>
        /// This and the two checks after it are separate bool round trips, and a false answer
        /// carries no reason.
        /// </summary>
        [OperationContract]
        bool IsAvailableDocket(string dockno, string loccode);

        [OperationContract]
        bool IsSerialDocket(string dockno);

        [OperationContract]
        bool IsVoidDocument(string dockno, string doctype);

        [OperationContract]
        DataTable Get_Pincode_Matrix_CHarges(string PinCode);

        /// <summary>
        /// Distance and charged weight are both decimals, unlike the double weights used by the
        /// freight calculations above.
        /// </summary>
        [OperationContract]
        DataTable Get_Pincode_Matrix_Rate(decimal KM_From_Location, decimal CHRGWT);

        [OperationContract]
        DataTable ListOFTHCDepartures(string BaseLocationCode, string THCNo, string MFNo, string DockNo, string FromDate, string ToDate);

        [OperationContract]
        DataTable Get_THC_For_Departure_Summary(string THCNO, string baseloction);

        [OperationContract]
        DataTable Get_MF_For_OutgoingTHC(string THCNO);

        /// <summary>
        /// As with arrival, the departure date is a DateTime and the time a separate string.
        /// </summary>
        [OperationContract]
        DataTable Usp_do_THC_Departure(string thcno, DateTime deptdt, string depttm, string sealno, string outremark, string empcd, string brcd, string xmlTC);

        [OperationContract]
        DataTable get_ListOFSingleCNoteUpdat(string DOCKNO);

        [OperationContract]
        DataTable get_ListOFCNoteUpdat(string DOCKNO, string baselocation);

        [OperationContract]
        List<vw_dockets_for_drs_updation_New> GetUpdateSingleDRSList(string DOCKNO, string DRSCode);

        [OperationContract]
        List<vw_Master_General> GetSingleDRSResion();

        [OperationContract]
        List<vw_Master_General> GetDeliveryControlLoc();

        [OperationContract]
        string GetDKTStatusForSingleCNotUpdate(string dockno);

        /// <summary>
        /// This takes two XML strings and a year. POGenerationWithSerilaNo below adds
        /// terms_condition to the same three.
        /// </summary>
        [OperationContract]
        DataTable usp_Generate_PO_Asset_Details(string Xml_POASSET_HDR_Detail, string Xml_PO_Detail, string FinalYear);

        [OperationContract]
        List<OBLELIN.Models.lannedor_GENERAL_WorkASSET_HDR> GetVenderListSearch(string Serach);

        [OperationContract]
        DataTable dtUnitType();

        [OperationContract]
        DataTable Get_GeneralAsset(string MatCat, string FabricSheet);

        [OperationContract]
        DataTable GetTyreModel();

        [OperationContract]
        DataTable GetTyreMFG();

        [OperationContract]
        DataTable GetTyreSize();

        [OperationContract]
        DataTable GetTyreType();

        [OperationContract]
        DataTable GetSpareParts(string MatCat);

        [OperationContract]
        DataTable Get_StationaryAsset(string MatCat);

        [OperationContract]
        DataTable Get_FixAsset();

        [OperationContract]
        string WorkOrder_Done(string fin_year, string PONO);

        [OperationContract]
        DataTable POFROMsrno();

        [OperationContract]
        DataTable POGenerationWithSerilaNo(string Xml_POASSET_HDR_Detail, string Xml_PO_Detail, string FinalYear, string terms_condition);

        /// <summary>
        /// GetPOData and GetWOData take identical seven-string arguments. The operation name alone
        /// selects which document set is returned.
        /// </summary>
        [OperationContract]
        List<OBLELIN.Models.lannedor_GENERAL_POASSET_HDR> GetPOData(string FilterType, string VendorCode, string FirstDate1, string LastDate1, string POCode, string ManualPO, string BaseLocationCode);

        [OperationContract]
        List<OBLELIN.Models.lannedor_GENERAL_POASSET_HDR> GetWOData(string FilterType, string VendorCode, string FirstDate1, string LastDate1, string POCode, string ManualPO, string BaseLocationCode);

        [OperationContract]
        DataTable GetPOAprovalLimit(string UserName);

        /// <summary>
        /// The PO codes come in one string, so how multiple codes are separated is a convention
        /// between caller and implementation. The approve date is also a string.
        /// </summary>
        [OperationContract]
        DataTable ApprovePO(string POcodeList, string UserName, string approveDate, string POorWo);

        [OperationContract]
        List<OBLELIN.Models.lannedor_GENERAL_POASSET_HDR> GetDataForPOEdit(string FilterType, string VendorCode, string FirstDate1, string LastDate1, string POCode, string ManualPONo, string BaseLocationCode);

        [OperationContract]
        DataTable GetPODetails(string POCode);

        [OperationContract]
        DataTable GetPODetDetails(string POCode);

        /// <summary>
        /// This takes seven strings, with two XML documents followed by entry user, terms, remarks,
        /// specification and payment terms.
        /// </summary>
        [OperationContract]
        DataTable GetSKUPOUpdate(string XML1, string XML2, string EntryBy, string terms_condition, string remarks, string Specification, string PaymentTerms);

        /// <summary>
        /// The filter view model is sent by value alongside location, company, user and financial
        /// year.
        /// </summary>
        [OperationContract]
        List<lannedor_BILLMST> GetBillForSubmission(BillingFilterViewModel model, string Loccode, string CompanyCode,string UserID,string Finyear);

        [OperationContract]
        DataTable SubmissionDone(string XMLStr, string BSUBEMPCD, string BILLSUBTO, string SUBTOTEL, string SubDate, string Location, string CompanyCode);

        [OperationContract]
        List<lannedor_CUSTHDR> GetCustomerListFromSearch(string Serach);

        [OperationContract]
        List<lannedor_BILLMST> GetBillForCollection(BillingFilterViewModel model, string Loccode, string CompanyCode, string UserID);

        /// <summary>
        /// This has eight string arguments, four of them XML documents. Order matters and the
        /// compiler cannot catch a swap.
        /// </summary>
        [OperationContract]
        DataTable CollectionDone(string GenXml, string Xml_Chq_Det, string Xml_BillMR_DET, string Xml_MRHDR, string BaseFinYear, string Location, string CompanyCode, string UserId);

        [OperationContract]
        List<lannedor_acctinfo> GetSecurityLedger(string Branch);

        [OperationContract]
        List<lannedor_acctinfo> GetTDSLedger(string Branch);

        [OperationContract]
        List<Lannedor_Master_General> Get_Bill_Type_List();

        [OperationContract]
        List<lannedor_BILLMST> GetBillCollection_FromBillNo(string BillNo);

        [OperationContract]
        string Duplicate_BillNO_Check(string BILLNO);

        [OperationContract]
        string GetLocation(string lococde);

        /// <summary>
        /// Collection_Process takes a location first and two more XML strings than CollectionDone
        /// in a different order. Callers cannot switch between the two without reordering
        /// arguments.
        /// </summary>
        [OperationContract]
        DataTable Collection_Process(string MR_Location, string Xml_Dkt_Bill, string Xml_Chq_Det, string Xml_BillMR_DET, string Xml_MRHDR, string FinYear, string EntryBy, string BillColType);

        /// <summary>
        /// This shares the (XML, XMLArticle) pair with InsertJournalVoucher, InsertMJV and
        /// InsertSpecialCostVoucher. The operation chosen, not the arguments, tells the service
        /// which write to perform.
        /// </summary>
        [OperationContract]
        DataTable InsertmanualDebitCreditVoucher(string XML, string XMLArticle);

        [OperationContract]
        List<lannedor_acctinfo> GetTDSSectionList();

        /// <summary>
        /// Unlike GetTDSSectionList, this variant takes branch, user and type, so its result can
        /// vary by caller.
        /// </summary>
        [OperationContract]
        List<lannedor_acctinfo> GetTDSSectionList_NewPortal(string BRCD, string UserName, string Type);

        [OperationContract]
        DataTable GetCostTypeFromAccountCode(string AccountCode);

        [OperationContract]
        DataTable GetAccountCodeisValidorNot(string AccountCode, string CodeType);

        [OperationContract]
        List<lannedor_CUSTHDR> GetCustomerUserVehicleDriverListFromSearch(string Serach,string Type);

        [OperationContract]
        List<lannedor_acctinfo> GetAccountCodeListFromSearch(string Serach);

        [OperationContract]
        DataTable GetDR_VR_Trn_Halt(string ToTAMT,string BaseLocationCode, string FIN_Start, string fin_year, string BaseCompanyCode);

        [OperationContract]
        DataTable GetContraVoucherSubmit(string Xml_Acccode_Details, string Xml_Other_Details);

        [OperationContract]
        DataTable GetLedgerAccountFromPaymode(string Paymode);

        [OperationContract]
        DataTable InsertJournalVoucher(string XML, string XMLArticle);

        [OperationContract]
        DataTable InsertMJV(string XML, string XMLArticle);

        [OperationContract]
        DataTable InsertSpecialCostVoucher(string XML, string XMLArticle);

        [OperationContract]
        DataTable GetChequeNoDuplicateorNot(string ChequeNo, string ChequeDate);

        /// <summary>
        /// This has sixteen arguments. PaymentAmount is the only decimal, while dates, pay mode and
        /// ChqueEntry_YN_14 are strings whose formats and values the contract does not fix.
        /// </summary>
        [OperationContract]
        DataTable GetAdviceGenerationSubmit(string AdviceDt, string AdviceType, string RaisedOn, string RaisedBy, decimal PaymentAmount, string reason, string PayMode, string enclosed, string BaseFinYear, string AdvGenByCd, string fromAcccode, string ChequeNo, string ChequeDate, string ChqueEntry_YN_14, string COMPANY_CODE,string Adviceno);

        /// <summary>
        /// The date range is typed as DateTime here, while many other list filters in this contract
        /// take string dates.
        /// </summary>
        [OperationContract]
        List<OBLELIN.Models.LANNEDOR_Advice_Hdr> GetAdivceAcknowledgementList(DateTime datefrom, DateTime dateto, string Adviceno, string raisedon, string transtable, string CompanyCode);

        [OperationContract]
        DataTable GetAdviceAcknowledgementSubmit(string Adviceno, string EntryBy, string accdate1, string BaseLocationCode, string BaseLocationCode1, string EntryBy1, string Toacccode, string accdatedp, string Year);

        [OperationContract]
        List<OBLELIN.Models.LANNEDOR_Advice_Hdr> GetAdviceCancellationList(DateTime FromDate, DateTime ToDate, string VoucherNo);

        [OperationContract]
        DataTable GetAdviceCancellationSubmit(string entryby,DateTime Cancel_Date,string Cancel_Reason,string Adviceno,string BaseFinancialYear);

        /// <summary>
        /// The rebate rate is a double, while getServicetaxrate returns a decimal, so the two rates
        /// carry different precision.
        /// </summary>
        [OperationContract]
        double GetRebateRate(DateTime date);

        [OperationContract]
        Decimal getServicetaxrate();

        [OperationContract]
        DataTable GetChequeDetail(string Chqno, string ChqDate);

        [OperationContract]
        DataTable checkBounceDetail(string Chqno, string ChqDate);

        [OperationContract]
        List<Cheque_det> ListChqBounceDocument(string Chqno, string ChqDate);

        [OperationContract]
        List<Cheque_det> ListChqDetail(string Chqno, string ChqDate);

        [OperationContract]
        List<Cheque_det> ListChqDeposit(string Chqno, string ChqDate, string fin_year );

        /// <summary>
        /// The bounce and reoffer operations take identical six-string arguments and return a
        /// string. Only the operation name decides which update runs.
        /// </summary>
        [OperationContract]
        string Chq_Bounce_Updation(string Chqno, string ChqDate, string BounceDate, string UserName, string FinYear, string SubYear);

        [OperationContract]
        string Chq_Reoffer_Updation1(string Chqno, string ChqDate, string BounceDate, string UserName, string FinYear, string SubYear);

        [OperationContract]
        List<lannedor_location> BankLocationList(string branchCode);

        [OperationContract]
        List<lannedor_location> RoLocationList(string Ro);

        [OperationContract]
        List<lannedor_location> LocationROWiseBANKList(string Code, string branchCode);

        [OperationContract]
        string getAccountDesc(string ATableName, string Code);

        [OperationContract]
        DataTable gettranjaction(string transTable, string Bankcode, string Fromdate);

        [OperationContract]
        DataTable getopening(string openTable, string Bankcode);

        [OperationContract]
        DataTable getTotal_transactional(string transTable, string Bankcode, string Fromdate, string Todate);

        /// <summary>
        /// The credit and debit lists take identical seven-string arguments and return the same
        /// model. Only the operation name selects the side.
        /// </summary>
        [OperationContract]
        List<lannedor_acctrans_Model> GetAccountTranCreaditList(string transTable, string Bankcode, string Fromdate, string Todate, string TranType, string ChequeNo, string compayCode);

        [OperationContract]
        List<lannedor_acctrans_Model> GetAccountTranDebitList(string transTable, string Bankcode, string Fromdate, string Todate, string TranType, string ChequeNo, string compayCode);

        /// <summary>
        /// srno is a decimal here, and cheque dates are strings. UpdateBankReModule_06_07 takes
        /// neither transTable nor srno.
        /// </summary>
        [OperationContract]
        DataTable UpdateBankReModule(string transTable, string clearDate, string commet, decimal srno, string chkno, string chqdate, string ChqIssueddate);

        [OperationContract]
        DataTable UpdateBankReModule_06_07(string clearDate, string commet, string chkno, string chqdate, string ChqIssueddate);

        [OperationContract]
        DataTable UpdateBankReModule_det(string chkno, string chqdate);

        [OperationContract]
        List<lannedor_acctrans_TDS_Model> GetTDSReconlicationList(string VR, string MR, string Fromdate, string Todate, string CustNo);

        [OperationContract]
        DataTable AddTDSReclocation(string FileName, string ReceiveDate, string SRNO);

        /// <summary>
        /// This takes a DateTime range followed by seven string filters.
        /// </summary>
        [OperationContract]
        List<OctroiFinalizationBill> GetOctrioFizaBillList(DateTime FromDate, DateTime ToDate, string PartyCode, string DocketNo, string FinYear, string hidType, string RO, string LO, string BillType);

        [OperationContract]
        DataTable AddOctroiBill(string BillType, string OctroiBill, string Finyear);

        [OperationContract]
        string Tracking_Report_Name(string Type);

        [OperationContract]
        List<lannedor_pdchdr> GetPRSData(string PRSNo,string TYP);

        /// <summary>
        /// Its name differs from getServicetaxrate only in letter case, and it returns a DataTable
        /// instead of a decimal. They are two operations, and the exact casing decides which one a
        /// call reaches.
        /// </summary>
        [OperationContract]
        DataTable GetServiceTaxRate();

        [OperationContract]
        DataTable Duplicate_ChqNO(string Chqno, string ChqDate);

        [OperationContract]
        DataTable DR_VR_Trn_Halt(string Brcd, string Trn_date, string FIN_Start, string fin_year, string Netamt);

        [OperationContract]
        List<lannedor_CUSTHDR> GetCustmer_Type(string CUSTCD, string CUSTType);

        [OperationContract]
        List<lannedor_CUSTHDR> GetCustmer(string CUSTCD);

        [OperationContract]
        string ManualVouchersRule(string Ruletype);

        [OperationContract]
        DataTable FindOutSystemAccountCode(string CompanyCode, string BranchCode);

        [OperationContract]
        bool CheckLocation(string LocCode);

        /// <summary>
        /// Another contract declares a NextVoucherno with the same two string arguments but a
        /// DataTable result. They live on separate contracts, so a client must use the proxy for
        /// the one it means.
        /// </summary>
        [OperationContract]
        string NextVoucherno(string loccode, string finyear);

        [OperationContract]
        List<lannedor_CUSTHDR> GetCustomerListFromSearch_BranchWise(string Serach,string Location);

        [OperationContract]
        List<lannedor_CUSTHDR> GetCustomerUserVehicleDriverListFromSearch_BranchWise(string Serach, string Type, string Location);

        [OperationContract]
        string CheckEditDocketAvilable(string XMLDocket);

        [OperationContract]
        List<OBLELIN.Models.LanneDor_Master_Docket> Get_master_docket(string dockno);

        [OperationContract]
        List<OBLELIN.Models.LanneDor_Master_Docket_Invoice> GetDocketInvoice(string dockno);

        [OperationContract]
        List<OBLELIN.Models.LanneDor_Master_Docket_Charges> GetFinEditStep4(string dockno);

        /// <summary>
        /// The two DataTables sent in must have TableName set, just like returned tables, or the
        /// request cannot be serialized.
        /// </summary>
        [OperationContract]
        List<OBLELIN.Models.LanneDor_Master_Docket_Charges> GetFinEditStep4DataTable(DataTable DT1, DataTable DT2);

        [OperationContract]
        List<lannedor_THC_SUMMARY> GetTHCEditList(string FromDate, string ToDate, string THCNo, string FinYear, string Type);

        [OperationContract]
        List<lannedor_THC_SUMMARY> GetPDCEditList(string FromDate, string ToDate, string THCNo, string FinYear, string Type, string BaseLocationCode);

        [OperationContract]
        List<lannedor_THC_SUMMARY> GetTHCEditDetail(string THCNo);

        [OperationContract]
        List<lannedor_THC_SUMMARY> GetPDCEditDetail(string THCNo);

        [OperationContract]
        string StandardContractAmount(string RouteCode);

        [OperationContract]
        List<lannedor_THC_SUMMARY> GetTHCCharge(string THCNo);

        [OperationContract]
        List<lannedor_master_charge> GetchargeCodeList();

        [OperationContract]
        string UpdateFINDET(string findetval, string THCNo);

        /// <summary>
        /// UpdateTHCSUMMARY and UpdatePDCSUMMARY take identical arguments. The contract amount and
        /// the advance are decimals, the two payment dates are strings, and only the operation name
        /// selects the target.
        /// </summary>
        [OperationContract]
        string UpdateTHCSUMMARY(decimal Contamt, decimal Advamt, string Advamtpdat, string Balamtpdat, string HidEditedFiled, string THCNo);

        [OperationContract]
        string UpdatePDCSUMMARY(decimal Contamt, decimal Advamt, string Advamtpdat, string Balamtpdat, string HidEditedFiled, string THCNo);

        [OperationContract]
        DataTable PRSArrivalList(string fromdt, string todt, string DocNo, string UnloadBy, string RateType, string BaseLocationCode);

        [OperationContract]
        List<PRSArrivalsDetailViewModel> GetPDCDetailsObject(string PDCNO, string RateType, string UnloadBy, string BaseLocationCode);

        /// <summary>
        /// The view model is sent by value, with the details string and user id beside it. A
        /// DataSet returns several result tables in one reply.
        /// </summary>
        [OperationContract]
        DataSet UpdatePRSArrival(string PRS_DETAILS, PRSArrivalsViewModel PRSAVM,string UserId);

        /// <summary>
        /// The query object is sent by value together with a company code.
        /// </summary>
        [OperationContract]
        List<GallaVex.ViewModels.POGRNGenerationDetails> GetPOGRNGeneration(FuelBillEntyQuery FBE, string CompanyCode);

        [OperationContract]
        List<GallaVex.ViewModels.POGRNGenerationDetails> GetGRNGenerationDetails(string PONo);

        [OperationContract]
        string CheckTyreNowithManufacturer(string TyreNo,string MFGID);

        [OperationContract]
        List<GallaVex.ViewModels.POGRNGenerationDetails> GetIteamCode();

        [OperationContract]
        List<GallaVex.ViewModels.POBillEntry> GRNGenerationReAssignList(FuelBillEntyQuery FBE);

        /// <summary>
        /// The reassign and assign writes take identical five-string arguments. Only the operation
        /// name decides which runs.
        /// </summary>
        [OperationContract]
        DataTable InsertGRNGenerationReAssign(string XML1,string BaseLocationCode,string UserName,string Baseyear,string SKUID);

        [OperationContract]
        List<GallaVex.ViewModels.POBillEntry> GetGRNGenerationList(FuelBillEntyQuery FBE);

        [OperationContract]
        DataTable InsertGRNGenerationAssign(string XML1, string BaseLocationCode, string UserName, string Baseyear, string SKUID);

        [OperationContract]
        List<OBLELIN_FixAssetType> Get_GRNASSIGNREASSIGNVIEWPRINPrintListView(string DocumentNo,string FromDate,string ToDate,string TYPE);

        [OperationContract]
        DataTable GetPOAdvancData(string PONo, string FromDate, string ToDate);

        [OperationContract]
        DataTable ChecPONo(string PoNo);

        /// <summary>
        /// This has fourteen arguments with five independent decimal amounts. A rule such as
        /// pending amount equal to PO amount minus advance (1000 − 400 = 600) is not enforced here,
        /// so whatever the caller sends is what the service receives.
        /// </summary>
        [OperationContract]
        DataTable sp_Insert_PurchseOrderDetail_For_Advance_Payment(string pocode, decimal PO_AMOUNT, decimal PO_advamt, decimal pendamt, decimal ChequeAmount, decimal CashAmount, string ChequeDate, string PaymentMode, string ChequeNo, string BankLedger, string CashLedger, string BaseUserName, string BaseFinYear, string XML_Chq_Det);

        [OperationContract]
        DataTable GetPDCRatePerGram(string BranchCode, string VehicleType, string UserName, string PDCType);

        [OperationContract]
        DataTable GetPRQHistoryDT(string FromDate, string ToDate, string PRQNo, string CustCode, string Driver, string Super, string LocCode, string Status, string CompanyCode, string Type);

        [OperationContract]
        DataTable SubmitPRQ(string XML, string FinYear, string UserName, string CompanyCode, string BRCD, string Type);

        /// <summary>
        /// Unlike SubmitPRQ, this takes no company code and puts branch before user.
        /// </summary>
        [OperationContract]
        DataTable SubmitPRQRequest(string xmlDoc1, string BRCD, string UserName, string FinYear,string Type);

        [OperationContract]
        DataTable GetOriginStateCodeDocket(string Paybase, string ORGNCD, string PartyCode, string DestCD, string UserName ,string Location);

        [OperationContract]
        List<GallaVex.Models.lannedor_BILLMST> GetBillForDebitNote(string vendorCode);

        /// <summary>
        /// Three XML strings go in and a string comes back, so the shape of all four is set by the
        /// implementation.
        /// </summary>
        [OperationContract]
        string InsertDebitNoteDetails(string Xml_Mst_Details, string Xml_Det_Details, string xmlDocGSTCha);

        [OperationContract]
        DataTable DocketHOVerificationSubmit(string DocumentNo, string BaseUserName);

        [OperationContract]
        List<OBLELIN.Models.LanneDor_Master_Docket> GetDocketForHOVerification(BillingFilterViewModel model);

        [OperationContract]
        DataTable Internal_Movement_Insert(string XML1, string BRCD,string UserName, string basefinyear, string BaseCompanyCode);

        /// <summary>
        /// The PRQ and quick-docket XML arrive together in one request, and a DataSet carries back
        /// the result tables.
        /// </summary>
        [OperationContract]
        DataSet SubmitHoldDocketSeries(string PRQXML, string QuickDocketXML, string BRCD, string UserName, string FinYear, string CompanyCode, string Type);

        [OperationContract]
        DataSet GetRebookDocketDetails(string DockNo, string BranchType);

        /// <summary>
        /// The same model type serves both as the filter sent in and as the row type returned.
        /// </summary>
        [OperationContract]
        List<LanneDor_Master_Docket_List> GetEDocketApprovedList(LanneDor_Master_Docket_List WMD, string Location,string BaseUserName);

        /// <summary>
        /// One operation takes both a type and a cancel comment. The contract does not tie the
        /// comment to any particular type value.
        /// </summary>
        [OperationContract]
        string EDocketApprovedNO(string dockno, string Username, string type, string CancelComment);

        [OperationContract]
        DataTable GetEDocketCompletionListDT(string FromDate, string ToDate, string DOCKNO, string PARTY_CODE, string BaseLocationCode, string BaseCompanyCode);

        /// <summary>
        /// This uses the same filter model as GetEDocketApprovedList but takes only a location,
        /// with no user name.
        /// </summary>
        [OperationContract]
        List<LanneDor_Master_Docket_List> EDocketViewList(LanneDor_Master_Docket_List WMD, string Location);
    }
}
