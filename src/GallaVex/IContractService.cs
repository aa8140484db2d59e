/*
 * Declares a WCF request-reply contract for customer contract data: headers, charges, FOV and
 * charge matrices, handling charges, freight slabs, ODA and ESS slab headers, and contract
 * templates. Callers reach every operation through a generated proxy, never by direct call.
 * Lookups come back either as typed model lists or as DataTables whose columns the implementation
 * sets. Many writes carry their rows as one or more XML strings, so the data's shape is agreed
 * between caller and implementation rather than checked by the contract. No Name or Namespace is
 * set, so the contract and operation names on the wire are the interface and method names.
 */
using GallaVex.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;

namespace GallaVex
{
    /// <summary>
    /// No Namespace is given, so the contract lives in the WCF default namespace. Renaming the
    /// interface or adding a namespace changes the contract identity that existing client proxies
    /// were generated against.
    /// </summary>
    [ServiceContract]
    public interface IContractService
    {
        /// <summary>
        /// It takes and returns nothing, but as a default request-reply operation the caller still
        /// blocks until the service replies or faults.
        /// </summary>
        [OperationContract]
        void DoWork();

        [OperationContract]
        List<lannedor_custcontract_hdr> GetCustCont(string Name, string contractType);

        /// <summary>
        /// A DataTable sent over WCF must have its TableName set, or serialization of the reply
        /// fails. The same holds for every DataTable-returning operation in this contract.
        /// </summary>
        [OperationContract]
        DataTable GetCustContName(string CoustomerCode, string contractID);

        [OperationContract]
        List<lannedor_custcontract_hdr> GetCustContList(string CoustomerCode);

        [OperationContract]
        List<lannedor_custcontract_hdr> GetCustomerCodeList(string CoustomerCode);

        /// <summary>
        /// The XML argument is a plain string, so the contract accepts any text. A malformed or
        /// wrongly shaped document is caught only by whatever the implementation does with it.
        /// </summary>
        [OperationContract]
        DataTable UpdateCustomerCode(string CoustomerCode,string XML);

        [OperationContract]
        DataTable AddUploadFile(string ContractId, string DocumentUploadedPath);

        [OperationContract]
        List<lannedor_custcontract_charge> GetContractchargeList(string contractid);

        [OperationContract]
        List<lannedor_custcontract_hdr> GetCustomerContract(string str);

        [OperationContract]
        List<lannedor_CUSTHDR> Getwebx_CUSTHDR();

        [OperationContract]
        DataTable AddContractService(string Contractid, string XML);

        [OperationContract]
        DataTable DeleteCustContMatrix(string Contractid, string Risktype);

        /// <summary>
        /// Slab bounds and the rate are decimal, so a value such as 0.1 crosses the wire exactly
        /// rather than as the nearest binary floating-point number.
        /// </summary>
        [OperationContract]
        DataTable InsertCustContMatrix(string Contractid, string Risktype, decimal SlabFrom, decimal SlabTo, decimal FOVRate, string RateType);

        [OperationContract]
        List<lannedor_custcontract_fovmatrix> GetMatrixList(string Contractid, string Risktype);

        [OperationContract]
        DataTable DeleteHandlingChrge(string Contractid, string Type);

        /// <summary>
        /// This operation has eleven positional arguments, six of them strings. Swapping two of the
        /// strings still compiles, so call sites must be checked against this order. The date here
        /// is a DateTime, unlike the string dates taken by AddUpdateContract and AddNewContract.
        /// </summary>
        [OperationContract]
        DataTable InsertHandlingChrge(string Contractid, string Type, string ContractType, string LoadingBy, string RateType, decimal Rate, decimal Wt_Pkg, decimal TotalCharge, decimal MaxAmount, string username, DateTime date);

        [OperationContract]
        List<lannedor_HandlingCharge> GetHandlingChrge(string Contractid, string Type);

        [OperationContract]
        List<Lannedor_Master_General> GetContractTransMode(string contractid);

        [OperationContract]
        List<lannedor_custcontract_servicecharges> GetListModeService(string ContractID, string TransMode);

        [OperationContract]
        List<Lannedor_Master_General> GetContractMatrixType(string contractid);

        [OperationContract]
        List<Lannedor_Master_General> GetContractRateType(string contractid);

        [OperationContract]
        String CustomerCharge();

        [OperationContract]
        DataTable AddContractModeViceService(string strXMLCriteria, string strXMLOutPut);

        [OperationContract]
        List<lannedor_custcontract_charge_constraint> GetchargeMatrixList(string Contractid, string drpval);

        [OperationContract]
        DataTable InsertChargeMatrix(string str);

        [OperationContract]
        DataTable DeleteChargeMatrix(string str);

        [OperationContract]
        List<lannedor_master_charge> GetChargeMatrixCriteria();

        /// <summary>
        /// All eleven filters are strings, so the compiler cannot catch a transposed pair such as
        /// From and To. The operation name, spelled exactly as here, is what clients call, and
        /// renaming it changes the contract.
        /// </summary>
        [OperationContract]
        List<Lannedor_CustContract_FRTMatrix_SingleSlab> GetSinlgeslab(string ContractID, string BasedOn1, string BaseCode1, string BasedOn2, string BaseCode2, string ChargeType, string ChargeCode, string MatrixType, string TransMode, string From, string To);

        [OperationContract]
        List<Lannedor_Master_General> Getlocationlist(string Name);

        [OperationContract]
        DataTable AddFreightCharge(string XML);

        [OperationContract]
        DataTable AddFreightChargeChargeMatrix(string XML, string SavingBy, string OutPut);

        [OperationContract]
        List<lannedor_custcontract_charge_constraint> Getfreightcharge(string contractid, string chargecode, string chargetype);

        [OperationContract]
        List<Lannedor_CustContract_FRTMatrix_SingleSlab> getstandardCharge(string ContractID);

        /// <summary>
        /// This takes the same filters as GetSinlgeslab minus ChargeType and ChargeCode, and
        /// returns the same row type.
        /// </summary>
        [OperationContract]
        List<Lannedor_CustContract_FRTMatrix_SingleSlab> GetFreightlab(string ContractID, string BasedOn1, string BaseCode1, string BasedOn2, string BaseCode2, string MatrixType, string TransMode, string From, string To);

        [OperationContract]
        List<lannedor_custcontract_frtmatrix_slabhdr> GetMultiSlabList(string ContarctID, string TranMode);

        [OperationContract]
        DataTable InsertContractfrtmatrix_slabhdr(string conatctId, decimal slab_from, decimal slab_to, string rate_type, string slab_code, string Trans_Type);

        [OperationContract]
        DataTable DeletefreightSlabZoneWise(string ContractID, string OldFromLocation, string OldToLocation, string MatrixType);

        [OperationContract]
        DataTable DeleteContractfrtmatrix_slabhdr(string str);

        [OperationContract]
        DataTable USP_INSERT_CUSTCONTRACT_SUNDRY_MULTISLAB_DETAILS(string XML);

        [OperationContract]
        List<Lannedor_Master_General> Get_ContractPaymentBasis(string CustCode);

        /// <summary>
        /// Start and end dates are strings, so neither their format nor start-before-end is
        /// enforced by the contract.
        /// </summary>
        [OperationContract]
        DataTable AddUpdateContract(string PaymentBasis, string StartDate, string EndDate, string CustCode);

        /// <summary>
        /// Unlike most operations here, the row is identified by an int ID rather than a string
        /// key.
        /// </summary>
        [OperationContract]
        DataTable Delete_Single_Slab_Rates(int ID,string Location, string CompanyCode, string UserId);

        [OperationContract]
        DataTable CustomerChnageStatus(string CostCode, string ContractID, string Flag, string BaseUserName);

        [OperationContract]
        List<Lannedor_Master_General> Getcontactpay(string CustCode);

        [OperationContract]
        DataTable GetVendorName(string vendorcode);

        [OperationContract]
        DataTable GetCustomerName(string CustomerCode);

        /// <summary>
        /// It takes no arguments, so whatever identifier it returns can depend only on state held
        /// on the service side at the time of the call.
        /// </summary>
        [OperationContract]
        string getCodeContractID();

        /// <summary>
        /// This repeats the customer, payment basis and date strings of AddUpdateContract and adds
        /// a contract id, so the two calls are not interchangeable argument for argument.
        /// </summary>
        [OperationContract]
        DataTable AddNewContract(string custcode, string Paybas, string startdate, string enddate, string ContarctID);

        [OperationContract]
        DataTable GetSundrySlabType(string contractid);

        [OperationContract]
        DataTable GetServiceType(string CustCode, string ContractID);

        [OperationContract]
        DataTable Getservicecharge(string contractid);

        [OperationContract]
        String GetDefaultValue(string code);

        [OperationContract]
        List<Lannedor_CustContract_FRTMatrix_SingleSlab> ListSundryFTL(string MatrixType, string ftltype, string ConntractId, string TranMode, string From, string To);

        [OperationContract]
        DataTable InsertSundryFTL(string XML, string UserName);

        [OperationContract]
        DataTable DeleteSlabHDR(string ContractID);

        [OperationContract]
        DataTable InsertSlabHDR(string ContractID, string RateType, string SabCode, string fromsalb, string toslab);

        [OperationContract]
        DataTable DeleteODASlabHDR(string ContractID);

        /// <summary>
        /// Only the ODA charge is typed as decimal; the slab bounds stay strings, as in
        /// InsertSlabHDR.
        /// </summary>
        [OperationContract]
        DataTable InsertODASlabHDR(string ContractID, string RateType, Decimal ODAChrage, string SabCode, string fromsalb, string toslab);

        [OperationContract]
        DataTable DeleteESSCodeSlabHDR(string ContractID);

        /// <summary>
        /// The six slab values are separate strings, so a caller with fewer slabs must still send
        /// all six arguments, even if some are empty or null.
        /// </summary>
        [OperationContract]
        DataTable InsertESSCodeSlabHDR(string ContractID, string ESS_code, string trdays, string Slab1, string Slab2, string Slab3, string Slab4, string Slab5, string Slab6);

        [OperationContract]
        List<lannedor_custcontract_frtmatrix_slabhdr> GetSLABHDRList(string ContractID);

        [OperationContract]
        List<lannedor_custcontract_frtmatrix_slabhdr> GetDistHdrList(string ContractID);

        [OperationContract]
        List<lannedor_custcontract_frtmatrix_slabhdr> GetMatrixChargeList(string ContractID);

        [OperationContract]
        List<Oblelin_Custcontract_locaton_zone_transmode_wise_master> GetCustconzonelocationtransmodewisemaster(string Loccode);

        /// <summary>
        /// It returns only a bool, so a failure reason cannot reach the caller through the result;
        /// only a fault can carry more detail.
        /// </summary>
        [OperationContract]
        bool InsertCustcon_zonelocationtransmodewisemaster(string XML, string branch);

        [OperationContract]
        List<OBLELIN_Charges_Customer_Template> GetChargeMatrixForContractTemplate();

        /// <summary>
        /// The three XML strings are opaque to the contract, so keeping them consistent with one
        /// another is left to the implementation.
        /// </summary>
        [OperationContract]
        DataTable InsertCustomerContractTemplate(string XML, string CustChargesXML, string ContractTermsXML, string BaseUserName, string BaseLocationCode);

        [OperationContract]
        List<ContractTemplateRates> GetContractTemplateRates(string CustCD, string TransitMode, string Matrix, string RateType);
    }
}
