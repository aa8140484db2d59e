/*
 * Answers contract-management calls for customer contracts by building T-SQL text over the
 * contract tables: headers, charges, FOV and handling matrices, freight slabs, FTL rates, ODA
 * slabs and customer templates. Some methods bind values as SqlParameter objects; others write
 * them into the text as quoted literals. Every method hands its text to GF.GetDataTableFromSP and
 * returns either that DataTable or a typed list built from it by
 * DataRowToObject.CreateListFromTable. Many writing methods first give a copy of their SQL, with
 * each single quote doubled, to GF.SaveRequestServices under a label, then run the unchanged text.
 * No method depends on in-memory state set by another, so callers decide the order, such as
 * clearing a contract's ODA rows before inserting new ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.ServiceModel;
using NORBERIO.Classes;
using GallaVex.Models;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Web;

namespace GallaVex
{
    /// <summary>
    /// Implements IContractService; apart from the two fields below, every method keeps all of its
    /// working data in locals.
    /// </summary>
    public class ContractService : IContractService
    {
        GeneralFuncations GF = new GeneralFuncations();
        /// <summary>
        /// Resolved from the current HTTP request's application root when the instance is
        /// constructed, so HttpContext.Current must be set at that moment; outside a request it is
        /// null and the initializer throws NullReferenceException. The serialize helpers below take
        /// a parameter of the same name that hides this field.
        /// </summary>
        public string folderPath = HttpContext.Current.Server.MapPath("~/App_Data/");


        #region Serialize/Deserialize Functions

        //Serializing List<T>
        private void SerializeParams<T>(List<T> paramList, string folderPath)
        {
            // The serializer is built from the list's runtime type, so the root element is the
            // default one for List<T> and matches what DeserializeParams expects for the same T.
            XDocument xdoc = new XDocument();
            XmlSerializer serializer = new XmlSerializer(paramList.GetType());
            XmlWriter writer = xdoc.CreateWriter();
            serializer.Serialize(writer, paramList);
            // Closing the writer completes the XML tree inside xdoc; saving before this would
            // write an incomplete or empty document.
            writer.Close();
            // Despite its name, folderPath is the full target file path given to XDocument.Save,
            // and an existing file at that path is overwritten.
            xdoc.Save(folderPath);
        }

        //Deserializing List<T>
        private List<T> DeserializeParams<T>(string folderPath)
        {
            // The whole file is loaded first, so a missing file or malformed XML throws here,
            // before any deserialization.
            XDocument xdoc = XDocument.Load(folderPath);
            XmlSerializer serializer = new XmlSerializer(typeof(List<T>));
            XmlReader reader = xdoc.CreateReader();
            // The cast holds because the serializer was created for List<T>; XML written for a
            // different element type fails inside Deserialize with InvalidOperationException.
            List<T> saved = (List<T>)serializer.Deserialize(reader);
            reader.Close();
            return saved;
        }

        #endregion
        #region IService Members

        public void DoWork()
        {
        }

        #endregion

        #region Get/Set Customer Code
        public List<lannedor_custcontract_hdr> GetCustCont(string Name, string contractType)
        {
            // The name fragment and contract type reach the stored procedure as bound parameters,
            // and each returned row becomes one lannedor_custcontract_hdr.
            string sql = "exec sp_GetLike_GetCustomer @Name,@contractType";
            return DataRowToObject.CreateListFromTable<lannedor_custcontract_hdr>(GF.GetDataTableFromSP(sql, new SqlParameter("@Name", Name), new SqlParameter("@contractType", contractType)));
        }

        public DataTable GetCustContName(string CoustomerCode, string contractID)
        {
            // Name comes from a correlated subquery on lannedor_custhdr, so a contract whose
            // customer has no header row still appears, with a NULL Name. A NULL activeflag is
            // reported as 'N', and status reads 'Active' only for 'Y'; any other value, including
            // NULL, gives 'InActive'.
            string sql = "SELECT (SELECT custnm AS custname FROM lannedor_custhdr WHERE custcd=custcode) as Name, custcode,contractid,ISNULL(activeflag,'N') AS activeflag,status=(CASE activeflag WHEN 'Y' THEN 'Active' ELSE 'InActive' END),";
            // Style 106 renders the day, the abbreviated month name and the four-digit year
            // separated by spaces. The start date here is taken from contract_effectdate, while
            // GetCustContList uses Contract_Stdate.
            sql+="CONVERT(VARCHAR,contract_effectdate,106) AS startdate,";
            sql+="CONVERT(VARCHAR,contract_eddate,106) AS enddate,";
            // contract_type keeps the stored code, and contracttype carries its PAYTYP description
            // from the general master table.
            sql+="contract_type,contracttype=(SELECT codedesc FROM lannedor_master_general WHERE codetype='PAYTYP' AND codeid=contract_type)";
            // Filtering on both customer code and contract id narrows the header table to that one
            // pair.
            sql += " FROM lannedor_custcontract_hdr WHERE custcode=@CoustomerCode AND  contractid=@contractID";
            return GF.GetDataTableFromSP(sql, new SqlParameter("@CoustomerCode", CoustomerCode), new SqlParameter("@contractID", contractID));
        }

        public List<lannedor_custcontract_hdr> GetCustContList(string CoustomerCode)
        {
            string sql = "SELECT (SELECT custnm AS custname FROM lannedor_custhdr WHERE custcd=custcode) as Name, Custcode,ContractId,ISNULL(activeflag,'N') AS activeflag,Status=(CASE activeflag WHEN 'Y' THEN 'Active' ELSE 'InActive' END),";
            sql+="CONVERT(VARCHAR,Contract_Stdate,106) AS Nstartdate,";
            sql+="CONVERT(VARCHAR,contract_eddate,106) AS Nenddate,Image_Path,";
            // Unlike GetCustContName, this query replaces Contract_Type with the PAYTYP
            // description, so Contract_Type and contracttype both hold description text and the
            // raw code is not returned.
            sql += "Contract_Type=(SELECT codedesc FROM lannedor_master_general WHERE codetype='PAYTYP' AND codeid=contract_type),contracttype=(SELECT codedesc FROM lannedor_master_general WHERE codetype='PAYTYP' AND codeid=contract_type)";
            sql += " FROM lannedor_custcontract_hdr WHERE custcode=@CoustomerCode";

            string strsql = sql;
            // Every contract of the customer code is returned, in no set order, with dates in the
            // N-prefixed fields and the start taken from Contract_Stdate.
            DataTable dt = GF.GetDataTableFromSP(strsql, new SqlParameter("@CoustomerCode", CoustomerCode));
            List<lannedor_custcontract_hdr> lstp = DataRowToObject.CreateListFromTable<lannedor_custcontract_hdr>(dt);
            return lstp;
        }

        public List<lannedor_custcontract_hdr> GetCustomerCodeList(string CoustomerCode)
        {
            // The argument is compared with contractid, not with a customer code. The three date
            // columns are listed before *, so they appear twice in the result set.
            string sql = "SELECT Contract_Stdate,Contract_Eddate,Contract_Effectdate,* FROM lannedor_custcontract_hdr WHERE contractid=@CoustomerCode";

            string strsql = sql;
            return DataRowToObject.CreateListFromTable<lannedor_custcontract_hdr>(GF.GetDataTableFromSP(strsql, new SqlParameter("@CoustomerCode", CoustomerCode)));
        }

        public DataTable UpdateCustomerCode(string CoustomerCode,string XML)
        {
            string sql = "exec Usp_Update_lannedor_custcontract_hdr @CoustomerCode,@XML";
            SqlParameter[] parameters = { new SqlParameter("@CoustomerCode", CoustomerCode), new SqlParameter("@XML", XML.Trim()) };
            // The XML was trimmed before binding. The same parameter array goes first to
            // SaveRequestServices, together with the text whose quotes are doubled, and then to
            // GetDataTableFromSP with the unchanged text.
            int req = GF.SaveRequestServices(sql.Replace("'", "''"), "UpdateCustomerCode",  "", "", parameters);
            DataTable dt = GF.GetDataTableFromSP(sql, parameters);
            return dt;
        }

        public DataTable AddUploadFile(string ContractId, string DocumentUploadedPath)
        {
            string str = "";
                // Both values are written into the command as quoted string literals rather than
                // bound parameters, and this command runs without a SaveRequestServices call.
                str = "exec ADD_IMAGECostmorContract '" + ContractId + "','" + DocumentUploadedPath + "'";

            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        #endregion



        #region Manage Contract By Account Confirmation Account Executive Data Enter Contract Details


        public List<lannedor_custcontract_charge> GetContractchargeList(string contractid)
        {
            // WITH(NOLOCK) reads the charge rows without waiting on locks held by writers; the
            // contract id is written in as a quoted literal.
            string sql = "SELECT * FROM dbo.lannedor_custcontract_charge WITH(NOLOCK) WHERE contractid='" + contractid + "'";
            string strsql = sql;
            return DataRowToObject.CreateListFromTable<lannedor_custcontract_charge>(GF.GetDataTableFromSP(strsql));            
        }

        public List<lannedor_custcontract_hdr> GetCustomerContract(string str)
        {
            // The whole argument becomes the procedure's single quoted string argument.
            string sql = "exec sp_Getwebx_custcontract_hdr '"+str+"'";
            DataTable dt = GF.GetDataTableFromSP(sql);
            List<lannedor_custcontract_hdr> lstp = DataRowToObject.CreateListFromTable<lannedor_custcontract_hdr>(dt);
            return lstp;
        }

        public List<lannedor_CUSTHDR> Getwebx_CUSTHDR()
        {
            // Takes no argument; each row the procedure returns maps to one lannedor_CUSTHDR.
            string sql = "exec sp_Getwebx_CUSTHDR ";
            DataTable dt = GF.GetDataTableFromSP(sql);
            List<lannedor_CUSTHDR> lstp = DataRowToObject.CreateListFromTable<lannedor_CUSTHDR>(dt);
            return lstp;
        }


        #endregion



        #region Service Charges



        public DataTable AddContractService(string Contractid, string XML)
        {
            
         
            string str = "";
            
                // The contract id and the trimmed XML become two quoted literals. The copy given
                // to SaveRequestServices doubles every quote, so exec USP_INSERT_CCMSERVICES
                // 'C1','<x/>' becomes exec USP_INSERT_CCMSERVICES ''C1'',''<x/>''.
                str = "exec USP_INSERT_CCMSERVICES '" + Contractid + "','" + XML.Trim() + "'";


            int req = GF.SaveRequestServices(str.Replace("'", "''"), "AddContractService", "", "");
            DataTable dt = GF.GetDataTableFromSP(str);
            return dt;
        }

        public DataTable DeleteCustContMatrix(string Contractid, string Risktype)
        {
            // Removes every FOV slab row for the contract and risk type, while
            // InsertCustContMatrix adds one slab per call; no SaveRequestServices call is made
            // here.
            string sql = "DELETE FROM lannedor_custcontract_fovmatrix WHERE ";
            sql = sql + " contractid=@Contractid";
            sql = sql + " AND risktype=@Risktype";

            return GF.GetDataTableFromSP(sql, new SqlParameter("@Contractid", Contractid), new SqlParameter("@Risktype", Risktype));
        }

        public DataTable InsertCustContMatrix(string Contractid, string Risktype, decimal SlabFrom, decimal SlabTo, decimal FOVRate, string RateType)
        {
            // Adds a single slab row of contract, risk type, slab bounds, FOV rate and rate type,
            // all bound as parameters so the decimals keep their type.
            string sql = "INSERT INTO lannedor_custcontract_fovmatrix(contractid,risktype,slabfrom,slabto,fovrate,ratetype)";
            sql = sql + " VALUES(@Contractid,";
            sql = sql + "@Risktype,@SlabFrom,@SlabTo,";
            sql = sql + "@FOVRate,@RateType)";
            SqlParameter[] parameters = { new SqlParameter("@Contractid", Contractid), new SqlParameter("@Risktype", Risktype), new SqlParameter("@SlabFrom", SlabFrom),
                new SqlParameter("@SlabTo", SlabTo), new SqlParameter("@FOVRate", FOVRate), new SqlParameter("@RateType", RateType) };
            int req = GF.SaveRequestServices(sql.Replace("'", "''"), "InsertCustContMatrix", "", "", parameters);
            return GF.GetDataTableFromSP(sql, parameters);
        }

        public List<lannedor_custcontract_fovmatrix> GetMatrixList(string Contractid, string Risktype)
        {
            // Reads the slabs stored for one contract and risk type with no ORDER BY, so slab
            // order follows whatever the server returns.
            string sql = "SELECT risktype,slabfrom,slabto,fovrate,ratetype FROM lannedor_custcontract_fovmatrix";
            sql = sql + " WHERE contractid=@Contractid AND risktype=@Risktype";
            DataTable dt = GF.GetDataTableFromSP(sql, new SqlParameter("@Contractid", Contractid), new SqlParameter("@Risktype", Risktype));
            List<lannedor_custcontract_fovmatrix> lstp = DataRowToObject.CreateListFromTable<lannedor_custcontract_fovmatrix>(dt);
            return lstp;
        }


        public DataTable DeleteHandlingChrge(string Contractid, string Type)
        {
            // Deletes every handling-charge row of the given Type for the contract; both values
            // are written in as quoted literals.
            string sql = "DELETE FROM OBLELIN_HandlingCharge_Contarct WHERE ";
            sql = sql + " contractid='" + Contractid + "'";
            sql = sql + " AND Type='" + Type + "'";
            int req = GF.SaveRequestServices(sql.Replace("'", "''"), "DeleteHandlingChrge", "", "");
            return GF.GetDataTableFromSP(sql);
        }

        public DataTable InsertHandlingChrge(string Contractid, string Type, string ContractType, string LoadingBy, string RateType, decimal Rate, decimal Wt_Pkg, decimal TotalCharge, decimal MaxAmount, string username, DateTime date)
        {
            // Records one handling-charge line; username and date fill EntryBy and EntryDate, and
            // all eleven values are bound as parameters.
            string sql = "INSERT INTO OBLELIN_HandlingCharge_Contarct(ContractId,Type,ContractType,LoadingBy,RateType,Rate,Wt_Pkg,TotalCharge,MaxAmount,EntryBy,EntryDate)";
            sql = sql + " VALUES(@Contractid,";
            sql = sql + "@Type,@ContractType,@LoadingBy,@RateType,@Rate,@Wt_Pkg,@TotalCharge,@MaxAmount,@username,@date)";
            SqlParameter[] parameters = { new SqlParameter("@Contractid", Contractid), new SqlParameter("@Type", Type), new SqlParameter("@ContractType", ContractType),
                new SqlParameter("@LoadingBy", LoadingBy), new SqlParameter("@RateType", RateType), new SqlParameter("@Rate", Rate), new SqlParameter("@Wt_Pkg", Wt_Pkg),
                new SqlParameter("@TotalCharge", TotalCharge), new SqlParameter("@MaxAmount", MaxAmount), new SqlParameter("@username", username), new SqlParameter("@date", date) };
            int req = GF.SaveRequestServices(sql.Replace("'", "''"), "InsertHandlingChrge", "", "", parameters);
            return GF.GetDataTableFromSP(sql, parameters);
        }

        public List<lannedor_HandlingCharge> GetHandlingChrge(string Contractid, string Type)
        {
            // Returns all columns of the matching handling-charge rows, mapped to
            // lannedor_HandlingCharge.
            string sql = "SELECT * FROM OBLELIN_HandlingCharge_Contarct";
            sql = sql + " WHERE ContractId='" + Contractid + "' AND Type='" + Type + "'";
            DataTable dt = GF.GetDataTableFromSP(sql);
            List<lannedor_HandlingCharge> lstp = DataRowToObject.CreateListFromTable<lannedor_HandlingCharge>(dt);
            return lstp;
        }

        public List<Lannedor_Master_General> GetContractTransMode(string contractid)
        {
            // A TRN code qualifies when its id appears anywhere inside the contract's trans_type
            // text: with trans_type '1,3' and codeid '3', PATINDEX returns 3 and the code is
            // listed. If the contract has no charge row, the subquery is NULL, PATINDEX yields
            // NULL and no code is returned. More than one charge row for the contract makes the
            // scalar subquery raise an error.
            string sql = "SELECT CodeId,CodeDesc FROM dbo.lannedor_master_general WHERE codetype='TRN'";
            sql += " AND statuscode='Y' AND PATINDEX('%'+ codeid +'%',(SELECT trans_type FROM ";
            sql += " lannedor_custcontract_charge WHERE contractid='" + contractid + "'))>0 ";
            DataTable dt = GF.GetDataTableFromSP(sql);
            List<Lannedor_Master_General> lstGeneral = DataRowToObject.CreateListFromTable<Lannedor_Master_General>(dt);
            return lstGeneral;
        }

        public List<lannedor_custcontract_servicecharges> GetListModeService(string ContractID, string TransMode)
        {
            // TOP 1 without ORDER BY returns at most one row for the contract and mode, so the
            // list holds zero or one element.
            string sql = "SELECT TOP 1 * FROM lannedor_custcontract_servicecharges";
            sql = sql + " WHERE contractid='" + ContractID + "' AND trans_type='" + TransMode + "'";
            DataTable dt = GF.GetDataTableFromSP(sql);
            List<lannedor_custcontract_servicecharges> lstGeneral = DataRowToObject.CreateListFromTable<lannedor_custcontract_servicecharges>(dt);
            return lstGeneral;
        }

        public List<Lannedor_Master_General> GetContractMatrixType(string contractid)
        {
            // Applies the same substring test as GetContractTransMode to the MXTYPE codes and the
            // contract's matrix_type text.
            string sql = "SELECT CodeId,CodeDesc FROM dbo.lannedor_master_general WHERE codetype='MXTYPE'";
            sql += " AND statuscode='Y' AND PATINDEX('%'+ codeid +'%',(SELECT matrix_type FROM ";
            sql += " lannedor_custcontract_charge WHERE contractid='" + contractid + "'))>0 ";
            DataTable dt = GF.GetDataTableFromSP(sql);
            List<Lannedor_Master_General> lstGeneral = DataRowToObject.CreateListFromTable<Lannedor_Master_General>(dt);
            return lstGeneral;
        }

        public List<Lannedor_Master_General> GetContractRateType(string contractid)
        {
            // Applies the same substring test to the RATETYPE codes and the contract's rate_type
            // text.
            string sql = "SELECT CodeId,CodeDesc FROM dbo.lannedor_master_general WHERE codetype='RATETYPE'";
            sql += " AND statuscode='Y' AND PATINDEX('%'+ codeid +'%',(SELECT rate_type FROM ";
            sql += " lannedor_custcontract_charge WHERE contractid='" + contractid + "'))>0 ";
            DataTable dt = GF.GetDataTableFromSP(sql);
            List<Lannedor_Master_General> lstGeneral = DataRowToObject.CreateListFromTable<Lannedor_Master_General>(dt);
            return lstGeneral;
        }
        public String CustomerCharge()
        {
            // ISNULL turns a NULL default into 'Y'. If no rule row has this code, the table is
            // empty and Rows[0] throws IndexOutOfRangeException, unlike GetDefaultValue, which
            // returns an empty string in that case.
            string sql = "SELECT ISNULL(defaultvalue,'Y') AS defaultvalue  FROM lannedor_rules_docket WHERE code='FLAG_MULTI_PICKUPDEL'";
                
                
            DataTable dtdynsearch = GF.GetDataTableFromSP(sql);

            return dtdynsearch.Rows[0]["defaultvalue"].ToString();
        }

        public DataTable AddContractModeViceService(string strXMLCriteria, string strXMLOutPut)
        {
            string str = "";
                // Both XML strings are trimmed and passed as quoted literals to the mode-wise
                // service charge procedure.
                str = "exec USP_INSERT_CCMMODEWISE_SERVICECHARGES_NewPortal '" + strXMLCriteria.Trim() + "','" + strXMLOutPut.Trim() + "'";

            int req = GF.SaveRequestServices(str.Replace("'", "''"), "AddContractModeViceService", "", "");
            return GF.GetDataTableFromSP(str);
        }
        #endregion


        #region Freight Service Charges

        public List<lannedor_custcontract_charge_constraint> GetchargeMatrixList(string Contractid, string drpval)
        {
            // Builds the docket charge grid. The six constraint columns (use_from, use_to,
            // use_trans_type, use_rate_type, basedon and slab_type) start as fixed placeholders
            // and are overwritten below from the contract's constraint rows. chargerate falls back
            // to 0 when no contract rate matches.
            string sql = "SELECT c.chargecode,c.chargename,varybyloc,operator as operator1,isnull(rate,0) as chargerate,'N'AS use_from,'N' AS use_to,";
            sql += "'N' AS use_trans_type,'N' AS use_rate_type,'NONE' AS basedon,'N' AS slab_type FROM (";
            sql += " SELECT DISTINCT c.chargecode,c.chargename,c.basedon,c.basecode,c.varybyloc,operator ";
            sql += " FROM lannedor_master_charge c WHERE c.chargetype='DKT' AND activeflag='Y'";
            // drpval 'BKG' keeps charges flagged for booking time; any other value, null included,
            // keeps those flagged for delivery time. drpval is also compared with basecode in the
            // join below.
            if (drpval == "BKG") sql += " AND booktimeflag='Y')C";
            else sql += " AND deltimeflag='Y')C";
            // The contract's other charges are joined on charge code and base keys. Because the
            // WHERE clause then requires c.chargecode, unmatched other-charge rows are discarded,
            // and every active charge stays whether or not a contract rate matched.
            sql += " FULL JOIN lannedor_custcontract_othercharges cc  ";
            sql += " ON c.chargecode=cc.chargecode AND c.basedon=cc.basedon1 AND c.basecode=cc.basecode1 ";
            sql = sql + " AND cc.contractid='" + Contractid + "' AND C.CHARGECODE IS NOT NULL ";
            sql += " AND basedon='NONE'";
            sql = sql + " AND basecode='" + drpval + "' AND basedon2=''";
            sql += " AND basecode2='NONE' AND fromloc='8888' AND toloc='8888'";
            // The listed charge codes are left out, and rows are sorted by charge name before the
            // service types are placed in front.
            sql += " WHERE c.chargecode IS NOT NULL AND c.chargecode NOT IN ('SCHG11','SCHG12','SCHG13','SCHG20','UCHG01','UCHG02','UCHG03','UCHG04') ORDER BY c.chargename";

            DataTable dt = GF.GetDataTableFromSP(sql);

            // Active service types, sorted by description, become extra FREIGHT rows at the top of
            // the grid.
            string Sqlsvtype = "SELECT codeid,codedesc FROM lannedor_master_general  WHERE codetype='SVCTYP' AND statuscode='Y' ORDER BY codedesc";
            DataTable dtsvtype = GF.GetDataTableFromSP(Sqlsvtype);

            //SERVICE TYPE Data Insert
            for (int i = dtsvtype.Rows.Count - 1; i >= 0; i--)
            {
                // Walking backwards and inserting each row at index 0 keeps the description order:
                // for types A, B and C, C goes in first, then B in front of it, then A, giving A,
                // B, C above the charges. Columns not set here, such as chargerate and the use_
                // flags, stay DBNull unless a constraint row fills them.
                DataRow dr = dt.NewRow();
                dr["chargecode"] = dtsvtype.Rows[i]["codeid"].ToString();
                dr["chargename"] = "FREIGHT - " + dtsvtype.Rows[i]["codedesc"].ToString();
                dr["operator1"] = "+";
                dt.Rows.InsertAt(dr, 0);
            }

            //Constraint Data
            string sqlConstData = "SELECT * FROM lannedor_custcontract_charge_constraint ";
            // Constraint rows are filtered only by contract, not by booking or delivery.
            sqlConstData = sqlConstData + " WHERE contractid='" + Contractid + "' ";
            DataTable dtConstData = GF.GetDataTableFromSP(sqlConstData);

            // Scans each grid row against each constraint row. A constraint whose chargecode
            // equals the grid row's code copies its six settings into that row, and when several
            // constraints share a code, the last one read wins.
            for (int count = 0; count < dt.Rows.Count; count++)
            {
                for (int countConstData = 0; countConstData < dtConstData.Rows.Count; countConstData++)
                {
                    if (dtConstData.Rows[countConstData]["chargecode"].ToString() == dt.Rows[count]["chargecode"].ToString())
                    {
                        dt.Rows[count]["use_from"] = dtConstData.Rows[countConstData]["use_from"].ToString();
                        dt.Rows[count]["use_to"] = dtConstData.Rows[countConstData]["use_to"].ToString();
                        dt.Rows[count]["use_trans_type"] = dtConstData.Rows[countConstData]["use_trans_type"].ToString();
                        dt.Rows[count]["use_rate_type"] = dtConstData.Rows[countConstData]["use_rate_type"].ToString();
                        dt.Rows[count]["slab_type"] = dtConstData.Rows[countConstData]["slab_type"].ToString();
                        dt.Rows[count]["basedon"] = dtConstData.Rows[countConstData]["basedon"].ToString();
                    }
                }
            }

            List<lannedor_custcontract_charge_constraint> lstp = DataRowToObject.CreateListFromTable<lannedor_custcontract_charge_constraint>(dt);
            return lstp;
        }

        public DataTable InsertChargeMatrix(string str)
        {
            // Runs whatever SQL text the caller built, unchanged and without a SaveRequestServices
            // call.
            return GF.GetDataTableFromSP(str);
        }

        public DataTable DeleteChargeMatrix(string str)
        {
            // Does the same pass-through as InsertChargeMatrix; only the method name differs.
            return GF.GetDataTableFromSP(str);
        }


        #endregion

        #region Freight and Zone Slab Manage Charge Matrix

        public List<lannedor_master_charge> GetChargeMatrixCriteria()
        {
            // Selects booking-only docket charges: basedon and basecode both 'NONE', booktimeflag
            // 'Y', deltimeflag 'N', active, with the listed codes left out.
            // GetChargeMatrixForContractTemplate uses the same filter.
            string sqlsvtype = "SELECT * FROM dbo.lannedor_master_charge WHERE chargetype='DKT' AND basedon='NONE' AND basecode='NONE' AND booktimeflag='Y' AND deltimeflag='N' AND activeflag='Y' AND ChargeCode NOT IN ('SCHG10','SCHG11','SCHG12','SCHG13','SCHG14','SCHG17','SCHG20','UCHG01','UCHG02','UCHG03','UCHG04')";
            DataTable dtsvtype = GF.GetDataTableFromSP(sqlsvtype);
            List<lannedor_master_charge> lstp = DataRowToObject.CreateListFromTable<lannedor_master_charge>(dtsvtype);
            return lstp;
        }

        public List<Lannedor_CustContract_FRTMatrix_SingleSlab> GetSinlgeslab(string ContractID, string BasedOn1, string BaseCode1, string BasedOn2, string BaseCode2, string ChargeType, string ChargeCode, string MatrixType, string TransMode, string From, string To)
        {
            // Without these fallbacks a null would be spliced in as an empty string; with them,
            // the filters below compare against 'NA'.
            if (MatrixType == null) MatrixType = "NA";
            if (TransMode == null) TransMode = "NA";

            string sql = "SELECT ";
            // Both branches select FromLoc and toloc, so the column list is the same for every
            // matrix type.
            if (MatrixType == "R")
            {
                sql += "FromLoc,";
                sql += "toloc,";
            }
            else
            {
                sql += "FromLoc,toloc,";
            }
            sql += "BillLoc,rate,ratetype,trdays,trans_type,cast(srno as int) as srno,PinCode";
            sql += " FROM dbo.Lannedor_CustContract_FRTMatrix_SingleSlab";
            sql = sql + " WHERE Contractid='" + ContractID + "'";
            sql = sql + " AND BasedOn1='" + BasedOn1 + "' AND BaseCode1='" + BaseCode1 + "'";
            sql = sql + " AND BasedOn2='" + BasedOn2 + "' AND BaseCode2='" + BaseCode2 + "'";
            sql = sql + " AND ChargeType='" + ChargeType + "' AND ChargeCode='" + ChargeCode + "'";
            sql = sql + " AND Loc_Reg='" + MatrixType + "'";
            // From and To act as prefix patterns: From 'DEL' matches 'DEL' and 'DEL01', and an
            // empty value becomes '%', which matches any non-NULL location.
            sql = sql + " AND FromLoc LIKE '" + From + "%'";
            sql = sql + " AND toloc LIKE '" + To + "%'";


            // For location matrices, both ends must also be active entries in lannedor_location.
            if (MatrixType == "L")
            {
                sql += " AND Fromloc in (SELECT LocCode FROM dbo.lannedor_location WHERE ActiveFlag='Y')";
                sql += " AND toloc IN (SELECT LocCode FROM dbo.lannedor_location WHERE ActiveFlag='Y')";
            }
            // Any mode other than 'A' is matched with LIKE and no added wildcard, which acts as
            // equality unless the value itself holds % or _. 'A' instead keeps rows whose mode is
            // among the values dbo.Split returns for the contract's comma-separated trans_type.
            if (TransMode != "A")
            {
                sql = sql + " AND Trans_Type LIKE '" + TransMode + "'";
            }
            else 
            {
                sql = sql + " AND Trans_Type in (SELECT * FROM dbo.Split((SELECT Trans_Type FROM LANNEDOR_CUSTCONTRACT_CHARGE WHERE contractid='" + ContractID + "'),','))";
            }
            // This read query is also given, with quotes doubled, to SaveRequestServices before it
            // runs.
            int req = GF.SaveRequestServices(sql.Replace("'", "''"), "GetSinlgeslab", "", "");
            DataTable dt = GF.GetDataTableFromSP(sql);
            List<Lannedor_CustContract_FRTMatrix_SingleSlab> lst = DataRowToObject.CreateListFromTable<Lannedor_CustContract_FRTMatrix_SingleSlab>(dt);
            return lst;
        }

        public List<Lannedor_Master_General> Getlocationlist(string Name)
        {

            // No space separates the procedure name from the quoted argument; T-SQL still reads
            // the literal as the first parameter.
            string sql = "EXEC GetLocationList'" + Name + "'";
            return DataRowToObject.CreateListFromTable<Lannedor_Master_General>(GF.GetDataTableFromSP(sql));
        }

        public DataTable AddFreightCharge(string XML)
        {
            string str = "";
            
                // Passes the matrix XML to the combination-check procedure and hands back the
                // table it returns.
                str = "exec USP_CCM_Validate_MatrixCombination '" + XML + "'";

            int req = GF.SaveRequestServices(str.Replace("'", "''"), "AddFreightCharge", "", "");
            return GF.GetDataTableFromSP(str);
        }

        public DataTable AddFreightChargeChargeMatrix(string XML, string SavingBy, string OutPut)
        {
            string str = "";
            
                // The XML and SavingBy become the first two quoted arguments, and the third
                // procedure argument is always the literal empty root element.
                str = "exec Usp_ChargeMatrix_Entry '" + XML + "','" + SavingBy + "','<root></root>'";

            int req = GF.SaveRequestServices(str.Replace("'", "''"), "AddFreightChargeChargeMatrix", "", "");
            return GF.GetDataTableFromSP(str);
        }

        public List<lannedor_custcontract_charge_constraint> Getfreightcharge(string contractid, string chargecode, string chargetype)
        {
            string sql = "SELECT * FROM dbo.lannedor_custcontract_charge_constraint WITH(NOLOCK)";
            // Selects constraint rows by contract, charge code and charge type, read WITH(NOLOCK).
            sql = sql + " WHERE contractid='" + contractid + "' AND chargecode='" + chargecode + "' AND chargetype='" + chargetype + "'";
            DataTable dt = GF.GetDataTableFromSP(sql);
            List<lannedor_custcontract_charge_constraint> lstp = DataRowToObject.CreateListFromTable<lannedor_custcontract_charge_constraint>(dt);
            return lstp;
        }

        public List<Lannedor_CustContract_FRTMatrix_SingleSlab> getstandardCharge(string ContractID)
        {
            // Uses fixed values: every base set to 'NONE', charge type 'BKG', charge code
            // 'SCHG01', and region, locations and mode set to 'NA'. These filters match what
            // GetSinlgeslab builds when given the same values, with From and To of 'NA'.
            string sql = "SELECT FromLoc,toloc,BillLoc,rate,RateType,TrDays,trans_type,chargetype,basecode1,basecode2,basedon1,basedon2,contractid,chargecode FROM dbo.Lannedor_CustContract_FRTMatrix_SingleSlab";
            sql = sql + " WHERE Contractid='" + ContractID + "' AND BasedOn1='NONE' AND BaseCode1='NONE' AND BasedOn2='NONE'";
            sql += "AND BaseCode2='NONE' AND ChargeType='BKG' AND ChargeCode='SCHG01' AND Loc_Reg='NA' AND FromLoc LIKE 'NA%' AND ToLoc LIKE 'NA%' AND Trans_Type LIKE 'NA'";
            DataTable dt = GF.GetDataTableFromSP(sql);
            List<Lannedor_CustContract_FRTMatrix_SingleSlab> lst = DataRowToObject.CreateListFromTable<Lannedor_CustContract_FRTMatrix_SingleSlab>(dt);
            return lst;
        }

        public List<Lannedor_CustContract_FRTMatrix_SingleSlab> GetFreightlab(string ContractID, string BasedOn1, string BaseCode1, string BasedOn2, string BaseCode2, string MatrixType, string TransMode, string From, string To)
        {
            string sql = "";
            // For region matrices the location columns pass through a ZONE lookup, so a code with
            // no ZONE entry yields NULL in FromLoc or toloc; other types return the stored codes.
            if (MatrixType == "R")
            {
                sql = "SELECT slab_code,";
                sql += " (SELECT codeid FROM lannedor_master_general WHERE codetype='ZONE' AND codeid=from_loccode) AS FromLoc,";
                sql += "(SELECT codeid FROM lannedor_master_general WHERE codetype='ZONE' AND codeid=to_loccode) AS toloc,";
            }
            else
            {
                sql += "SELECT slab_code,from_loccode as FromLoc,to_loccode as toloc,";
            }
            // Only the rate is read here, aliased Slab1; Slab2 to Slab6 start as 0.00 and are
            // filled slab by slab below.
            sql += " ISNULL(trdays,0) AS trdays,ISNULL(rate,0.00) AS Slab1,0.00 AS Slab2,";
            sql += " 0.00 AS Slab3,0.00 AS Slab4,0.00 AS Slab5,0.00 AS Slab6";
            sql += " FROM lannedor_custcontract_frtmatrix_slabdet ";
            sql = sql + " WHERE contractid='" + ContractID + "'";
            sql = sql + " AND basedon1='" + BasedOn1 + "' AND basecode1='" + BaseCode1 + "'";
            sql = sql + " AND basedon2='" + BasedOn2 + "' AND basecode2='" + BaseCode2 + "'";
            // For region matrices the prefix filter applies to the looked-up ZONE code, so rows
            // whose code has no ZONE entry are dropped; other types filter on the raw location
            // codes.
            if (MatrixType == "R")
            {
                sql = sql + " AND (SELECT codeid FROM lannedor_master_general WHERE codetype='ZONE' AND codeid=from_loccode) LIKE '" + From + "%'";
                sql = sql + " AND (SELECT codeid FROM lannedor_master_general WHERE codetype='ZONE' AND codeid=TO_loccode) LIKE '" + To + "%'";
            }
            else
            {
                sql = sql + " AND from_loccode LIKE '" + From + "%'";
                sql = sql + " AND to_loccode LIKE '" + To + "%'";
            }
            sql = sql + " AND loc_reg='" + MatrixType + "'";
            sql = sql + " AND trans_type='" + TransMode + "' AND slab_code IS NOT NULL";
            // The first query fetches only SLAB1 rows, ordered by srno, and these rows form the
            // returned grid.
            string strsql = sql + " AND slab_code='SLAB1' ORDER BY srno,slab_code";
            DataTable result1 = GF.GetDataTableFromSP(strsql);
            DataTable result = new DataTable();

            // Each pass reruns the base query for one of SLAB2 to SLAB6 and copies row i's rate
            // into row i of the grid, pairing rows by position under the shared srno order. With
            // SLAB1 rates 10 and 12 and SLAB2 rates 9 and 11, the two grid rows end with Slab2
            // values 9 and 11. A later slab with more rows than SLAB1 throws
            // IndexOutOfRangeException; fewer rows leave the remaining cells at 0.00.
            for (int slabnumber = 2; slabnumber < 7; slabnumber++)
            {
                strsql = sql + " AND slab_code='SLAB" + slabnumber.ToString() + "' ORDER BY srno,slab_code";
                result = GF.GetDataTableFromSP(strsql);

                for (int count = 0; count < result.Rows.Count; count++)
                {
                    // The column lookup ignores case, so "slab1" finds the Slab1 alias, and the
                    // string value is converted to the target column's type on assignment.
                    result1.Rows[count]["slab" + slabnumber.ToString()] = result.Rows[count]["slab1"].ToString();
                }
            }

            List<Lannedor_CustContract_FRTMatrix_SingleSlab> lst = DataRowToObject.CreateListFromTable<Lannedor_CustContract_FRTMatrix_SingleSlab>(result1);
            return lst;
        }

        public List<lannedor_custcontract_frtmatrix_slabhdr> GetMultiSlabList(string ContarctID, string TranMode)
        {
            // Returns the slab headers for one contract and mode, ordered by srno so the bands
            // come back in their stored sequence.
            string sql = "SELECT slab_code,slab_from,slab_to,rate_type FROM lannedor_custcontract_frtmatrix_slabhdr ";
            sql = sql + " WHERE contractid='" + ContarctID + "' AND trans_type='" + TranMode + "' ORDER BY srno";

            DataTable dt = GF.GetDataTableFromSP(sql);

            List<lannedor_custcontract_frtmatrix_slabhdr> lstp = DataRowToObject.CreateListFromTable<lannedor_custcontract_frtmatrix_slabhdr>(dt);
            return lstp;
        }
        public DataTable InsertContractfrtmatrix_slabhdr(string conatctId, decimal slab_from, decimal slab_to, string rate_type, string slab_code, string Trans_Type)
        {
            string str = "";
            // The two decimals are written without quotes as numeric text, between the quoted
            // contract id and the quoted rate type, slab code and mode.
            str = "exec Insert_custcontract_frtmatrix_slabhdr '" + conatctId + "'," + slab_from + "," + slab_to + ",'" + rate_type + "','" + slab_code + "','" + Trans_Type + "'";
            int req = GF.SaveRequestServices(str.Replace("'", "''"), "InsertContractfrtmatrix_slabhdr", "", "");
            return GF.GetDataTableFromSP(str);
        }
        public DataTable DeletefreightSlabZoneWise(string ContractID, string OldFromLocation, string OldToLocation, string MatrixType)
        {
            string str = "";
            // All four values are passed as quoted literals to the zone-wise slab delete
            // procedure.
            str = "exec Delete_freightSlab_ZoneWise '" + ContractID + "','" + OldFromLocation + "','" + OldToLocation + "','" + MatrixType + "'";
            int req = GF.SaveRequestServices(str.Replace("'", "''"), "DeletefreightSlabZoneWise", "", "");
            return GF.GetDataTableFromSP(str);
        }
        public DataTable DeleteContractfrtmatrix_slabhdr(string str)
        {
            // Takes complete SQL from the caller; it goes with quotes doubled to
            // SaveRequestServices and then runs unchanged.
            int req = GF.SaveRequestServices(str.Replace("'", "''"), "DeleteContractfrtmatrix_slabhdr", "", "");
            return GF.GetDataTableFromSP(str);
        }
        public DataTable USP_INSERT_CUSTCONTRACT_SUNDRY_MULTISLAB_DETAILS(string XML)
        {
            string str = "";
            // The XML is passed as is, without trimming, as the procedure's only argument.
            str = "exec USP_INSERT_CUSTCONTRACT_SUNDRY_MULTISLAB_DETAILS '" + XML + "'";
            int req = GF.SaveRequestServices(str.Replace("'", "''"), "USP_INSERT_CUSTCONTRACT_SUNDRY_MULTISLAB_DETAILS", "", "");
            return GF.GetDataTableFromSP(str);
        }


        #endregion



        #region Contract Archieve and Customer Contract Status Change

        public List<Lannedor_Master_General> Get_ContractPaymentBasis(string CustCode)
        {
            // Uses the same name-then-literal form as Getlocationlist; each result row maps to
            // Lannedor_Master_General.
            string sql = "EXEC Get_ContractPaymentBasis'" + CustCode + "'";
            return DataRowToObject.CreateListFromTable<Lannedor_Master_General>(GF.GetDataTableFromSP(sql));
        }


        public DataTable AddUpdateContract(string PaymentBasis, string StartDate, string EndDate, string CustCode)
        {
            string str = "";
            // The dates stay strings in quotes, so any conversion to date types happens inside the
            // procedure.
            str = "exec AddUpdateContract '" + PaymentBasis + "','" + StartDate + "','" + EndDate + "','" + CustCode + "'";
            return GF.GetDataTableFromSP(str);
        }

        public DataTable Delete_Single_Slab_Rates(int ID,string Location, string CompanyCode, string UserId)
        {
            string str = "";
            // ID is an int but is written inside quotes, so it reaches the procedure as character
            // text such as '15'.
            str = "exec USP_Delete_Single_Slab_Rates '" + ID +"','" + Location + "','" + CompanyCode + "','" + UserId + "'";
            return GF.GetDataTableFromSP(str);
        }

        #endregion



        #region Contract Charge Matrix


        public DataTable CustomerChnageStatus(string CostCode, string ContractID, string Flag, string BaseUserName)
        {
            string str = "";
            // Both branches build identical text, and Flag is passed as an argument either way. No
            // EXEC keyword is needed because the procedure call is the first statement of the
            // batch.
            if (Flag == "Active")
                str = "USP_Customer_Contract_Active_Deactive '" + CostCode + "','" + ContractID + "','" + Flag + "','" + BaseUserName + "'";
            else
                str = "USP_Customer_Contract_Active_Deactive '" + CostCode + "','" + ContractID + "','" + Flag + "','" + BaseUserName + "'";
            return GF.GetDataTableFromSP(str);
        }
        #endregion

        #region Create Contract By Account Confirmation For Account Executive

        #region Contract Pay

        public List<Lannedor_Master_General> Getcontactpay(string CustCode)
        {
            string str = "";
            // Builds an IN list from the customer's comma-separated custcat: REPLACE swaps each
            // comma for ',' and Char(39) adds the outer quotes, so 01,02 becomes '01','02'.
            str = "declare @a varchar(max),@b varchar(max) SELECT @b=(Char(39)+ REPLACE (custcat,',',''',''') + Char(39)) FROM lannedor_custhdr WHERE custcd=@CustCode ";
            // The list is spliced into a second query, run with exec, that returns the PAYTYP
            // codes whose id appears in it. If the customer code has no header row, @b stays NULL,
            // so @a is NULL and exec runs nothing.
            str += " select @a='select CodeId,CodeDesc from lannedor_master_general where codetype=''PAYTYP'' AND codeID IN (' + @b + ')' exec( @a)";

            DataTable dt = GF.GetDataTableFromSP(str, new SqlParameter("@CustCode", CustCode));
            List<Lannedor_Master_General> lstp = DataRowToObject.CreateListFromTable<Lannedor_Master_General>(dt);
            return lstp;
        }
        #endregion

        #region Get CustomerName

        public DataTable GetVendorName(string vendorcode)
        {
            DataTable dt = new DataTable();
            String sql = "SELECT vendorname AS CustName FROM lannedor_vendor_hdr ";
            // Returns a one-column CustName table holding the vendor's name; an unknown code gives
            // an empty table.
            sql = sql + " WHERE vendorcode='" + vendorcode + "'";


            try
            {
                return GF.GetDataTableFromSP(sql);

            }

            catch (Exception e)
            {
                throw e;

            }
        }
        public DataTable GetCustomerName(string CustomerCode)
        {
            DataTable dt = new DataTable();
            String sql = "SELECT custnm AS CustName FROM lannedor_custhdr ";
            // Returns a one-column CustName table holding the customer's name from
            // lannedor_custhdr; an unknown code gives an empty table.
            sql = sql + " WHERE custcd='" + CustomerCode + "'";


            try
            {
                return GF.GetDataTableFromSP(sql);

            }

            catch (Exception e)
            {
                throw e;

            }
        }
        #endregion

        #region CostmorContractIssue Get & Check CoustmorContractissues Count OR Cost
        public string getCodeContractID()
        {
            string Contractid = "";
            // MAX on this text column compares strings, so it finds the highest number only while
            // all matching ids share one length. Ids starting with P0, or eight characters long or
            // shorter, are not considered.
            string strsql = "SELECT MAX(contractid) FROM lannedor_custcontract_hdr WHERE contractid NOT LIKE 'P0%' AND LEN(CONTRACTID)>8";
            DataTable dt = GF.GetDataTableFromSP(strsql);
            string Vendor = "";
            // The unnamed MAX value is read through the name column1. When no id qualifies, MAX is
            // NULL, its string form is empty, and the Substring below throws
            // ArgumentOutOfRangeException.
            Contractid = dt.Rows[0]["column1"].ToString();
            // Drops the first two characters and parses the rest: 'CN0000000041' gives 41, then
            // 42. Anything non-numeric after the first two characters throws FormatException.
            Int64 num = Convert.ToInt64(Contractid.Substring(2, Contractid.Length - 2)) + 1;
            // Adds the CN prefix back and pads to ten digits, giving 'CN0000000042'; a number
            // longer than ten digits is kept whole.
            Vendor = "CN" + num.ToString().PadLeft(10, '0');
            return Vendor;
        }

        #endregion

        #region AddNewContract
        public DataTable AddNewContract(string custcode, string Paybas, string startdate, string enddate, string ContarctID)
        {
            string sql = "";

            // Inserts an active contract header; startdate fills both Contract_Stdate and
            // Contract_Effectdate, and the dates are bound as string parameters.
            sql = "INSERT INTO lannedor_custcontract_hdr";
            sql = sql + "(contractid,custcode,contract_type,";
            sql = sql + "Contract_Eddate,Contract_Stdate,Contract_Effectdate,activeflag)";
            sql = sql + " VALUES(@ContarctID,@custcode,";
            sql = sql + "@Paybas,@enddate,";
            sql = sql + "@startdate,";
            sql = sql + "@startdate,'Y')";
            SqlParameter[] parameters = { new SqlParameter("@ContarctID", ContarctID), new SqlParameter("@custcode", custcode), new SqlParameter("@Paybas", Paybas),
                new SqlParameter("@enddate", enddate), new SqlParameter("@startdate", startdate) };
            // Because the text holds the literal 'Y', the copy given to SaveRequestServices shows
            // it as ''Y''; the same parameter array then goes to GetDataTableFromSP.
            int req = GF.SaveRequestServices(sql.Replace("'", "''"), "AddNewContract", "", "", parameters);
            return GF.GetDataTableFromSP(sql, parameters);

        }
        #endregion

        public DataTable GetSundrySlabType(string contractid)
        {
            string sql = "SELECT slab_type FROM dbo.lannedor_custcontract_charge_constraint";
            // chargecode '1' is compared as text, together with charge type BKG; the result has
            // one slab_type column and may be empty.
            sql = sql + " WHERE contractid='" + contractid + "' AND chargetype='BKG' AND chargecode='1'";
            return GF.GetDataTableFromSP(sql);
        }
        public DataTable GetServiceType(string CustCode, string ContractID)
        {
            string sql = "SELECT service_type FROM dbo.lannedor_custcontract_charge";
            // Returns service_type for the customer-contract pair; the closing quote placed
            // directly before AND is still valid T-SQL.
            sql = sql + " WHERE Custcode='" + CustCode + "'AND ContractID='" + ContractID + "'";
            return GF.GetDataTableFromSP(sql);
        }

        public DataTable Getservicecharge(string contractid)
        {
            string sql = "SELECT top 1 isNewZoneContractApplied FROM dbo.lannedor_custcontract_servicecharges WITH(NOLOCK)";
            // At most one row comes back, and only if some service-charge row of the contract has
            // a non-empty isNewZoneContractApplied; an empty table means none does.
            sql = sql + " WHERE contractid='" + contractid + "' and isnull(isNewZoneContractApplied,'') !='' ";
            return GF.GetDataTableFromSP(sql);
        }

        public String GetDefaultValue(string code)
        {
            string flag = "";
            try
            {
                // NULL becomes 'Y'. Any exception, including the IndexOutOfRangeException when no
                // rule row matches, is swallowed and the method returns an empty string.
                string strValues = "SELECT ISNULL(defaultvalue,'Y') AS defaultvalue FROM lannedor_rules_docket WHERE code=@code";
                
                    DataTable dtData = GF.GetDataTableFromSP(strValues, new SqlParameter("@code", code));
                    return flag = dtData.Rows[0]["defaultvalue"].ToString();
               
                
            }
            catch (Exception)
            {

            }
            return flag;
        }



        public List<Lannedor_CustContract_FRTMatrix_SingleSlab> ListSundryFTL(string MatrixType, string ftltype, string ConntractId, string TranMode, string From, string To)
        {
            string sql = "";
            sql = "SELECT ";
            // For region matrices the zone descriptions come back under the names from_loccode and
            // to_loccode, and srno is listed twice; other types return the raw codes as FromLoc
            // and toloc.
            if (MatrixType == "R")
            {
                sql += "CAST(srno AS int) AS srno,(SELECT codedesc FROM lannedor_master_general WHERE codetype='ZONE' AND codeid=from_loccode) AS from_loccode,";
                sql += "CAST(srno AS int) AS srno,(SELECT codedesc FROM lannedor_master_general WHERE codetype='ZONE' AND codeid=to_loccode) AS to_loccode,";
            }
            else
            {
                sql += "CAST(srno AS int) AS srno,from_loccode as FromLoc,to_loccode as toloc,";
            }
            // The FTL trip rate, rate type and transit days are renamed to the single-slab field
            // names, and ftltype is returned twice, as FTL and OldFTLType.
            sql += "ftl1_trip_rate as rate,ftl1_trip_ratetype as ratetype,ftl1_trdays as trdays,trans_type as TransMode,ftltype as FTL,ftltype AS OldFTLType,ContractId as contractid";
            sql += " FROM dbo.lannedor_custcontract_frtmatrix_ftlslabhdr";
            sql = sql + " WHERE contractid='" + ConntractId + "'";
            sql = sql + " AND loc_reg='" + MatrixType + "' ";
            // 'A' selects every mode in the contract's comma-separated trans_type through
            // dbo.Split; any other value must equal trans_type.
            if (TranMode != "A")
            {
                sql = sql + " AND trans_type='" + TranMode + "'";
            }
            else 
            {
                sql = sql + " AND trans_type in (SELECT * FROM dbo.Split((SELECT trans_type FROM LANNEDOR_CUSTCONTRACT_CHARGE WHERE contractid='" + ConntractId + "'),','))";

            }

            // Region matrices filter on a zone-description prefix, and L and C on a code prefix;
            // any other matrix type gets no location filter.
            if (MatrixType == "R")
            {
                sql = sql + " AND (SELECT codedesc FROM lannedor_master_general WHERE codetype='ZONE' AND codeid=from_loccode) LIKE '" + From + "%'";
                sql = sql + " AND (SELECT codedesc FROM lannedor_master_general WHERE codetype='ZONE' AND codeid=to_loccode) LIKE '" + To + "%'";
            }
            else if(MatrixType=="L" || MatrixType=="C")
            {
                sql = sql + " AND from_loccode LIKE '" + From + "%'";
                sql = sql + " AND to_loccode LIKE '" + To + "%'";
            }

            // ftltype 'A' skips the FTL type filter; any other value must match exactly.
            if (ftltype != "A")
                sql = sql + " AND ftltype='" + ftltype + "'";

            DataTable dt = GF.GetDataTableFromSP(sql);
            List<Lannedor_CustContract_FRTMatrix_SingleSlab> lst = DataRowToObject.CreateListFromTable<Lannedor_CustContract_FRTMatrix_SingleSlab>(dt);
            return lst;
        }

        public DataTable InsertSundryFTL(string XML, string UserName)
        {
            // The XML and user name go to the FTL freight procedure as two quoted literals.
            string sql = "exec USP_INSERT_CCM_FTLFREIGHT_RATE_NewPortal '" + XML + "','" + UserName + "'";
            int req = GF.SaveRequestServices(sql.Replace("'", "''"), "InsertSundryFTL", "", "");
            DataTable dt = GF.GetDataTableFromSP(sql);
            return dt;
        }
        #region ODA Matrix

        public DataTable DeleteSlabHDR(string ContractID)
        {
            // Clears every ODA slab-header row for the contract; InsertSlabHDR adds one row per
            // call.
            string sql = "DELETE FROM LANNEDOR_CUSTCONTRACT_ODAMATRIX_SLABHDR WHERE contractid = '" + ContractID + "'";
            int req = GF.SaveRequestServices(sql.Replace("'", "''"), "DeleteSlabHDR", "", "");
            DataTable dt = GF.GetDataTableFromSP(sql);
            return dt;
        }

        public DataTable InsertSlabHDR(string ContractID, string RateType, string SabCode, string fromsalb, string toslab)
        {
            // RateType fills matrix_type. fromsalb and toslab are written unquoted, so they must
            // be numeric text: '0' and '50' end the list as ..., 0, 50). An empty string leaves a
            // gap in the VALUES list and the statement fails to parse.
            string sql = "Insert into LANNEDOR_CUSTCONTRACT_ODAMATRIX_SLABHDR (contractid,  matrix_type, slab_code, slab_from, slab_to) VALUES ('" + ContractID + "','" + RateType + "', '" + SabCode + "', " + fromsalb + ", " + toslab + ")";

            int req = GF.SaveRequestServices(sql.Replace("'", "''"), "InsertSlabHDR", "", "");
            DataTable dt = GF.GetDataTableFromSP(sql);
            return dt;
        }

        public DataTable DeleteODASlabHDR(string ContractID)
        {
            // Clears every ODA distance-header row for the contract; InsertODASlabHDR adds one row
            // per call.
            string sql = "DELETE FROM LANNEDOR_CUSTCONTRACT_ODAMATRIX_DISTHDR WHERE contractid = '" + ContractID + "'";
            int req = GF.SaveRequestServices(sql.Replace("'", "''"), "DeleteODASlabHDR", "", "");
            DataTable dt = GF.GetDataTableFromSP(sql);
            return dt;
        }

        public DataTable InsertODASlabHDR(string ContractID, string RateType, Decimal ODAChrage, string SabCode, string fromsalb, string toslab)
        {
            // ODAChrage is written inside quotes, leaving the numeric conversion to SQL Server,
            // while the ESS bounds go in unquoted as numeric text, as the slab bounds do in
            // InsertSlabHDR.
            string sql = "Insert into LANNEDOR_CUSTCONTRACT_ODAMATRIX_DISTHDR (contractid,  matrix_type, MIN_ODACHRG, ess_code, ess_from, ess_to) VALUES ('" + ContractID + "','" + RateType + "','" + ODAChrage + "', '" + SabCode + "', " + fromsalb + ", " + toslab + ")";

            int req = GF.SaveRequestServices(sql.Replace("'", "''"), "InsertODASlabHDR", "", "");
            DataTable dt = GF.GetDataTableFromSP(sql);
            return dt;
        }

        public DataTable DeleteESSCodeSlabHDR(string ContractID)
        {
            // Clears every ODA charge row for the contract; InsertESSCodeSlabHDR adds one row per
            // call.
            string sql = "DELETE FROM LANNEDOR_CUSTCONTRACT_ODAMATRIX_CHARGE WHERE contractid = '" + ContractID + "'";
            int req = GF.SaveRequestServices(sql.Replace("'", "''"), "DeleteESSCodeSlabHDR", "", "");
            DataTable dt = GF.GetDataTableFromSP(sql);
            return dt;
        }

        public DataTable InsertESSCodeSlabHDR(string ContractID, string ESS_code, string trdays, string Slab1, string Slab2, string Slab3, string Slab4, string Slab5, string Slab6)
        {
            // Writes one ESS code row with transit days and six slab rates. All seven numbers are
            // spliced in unquoted, so each must be numeric text, and an empty one breaks the
            // VALUES list.
            string sql = "Insert into LANNEDOR_CUSTCONTRACT_ODAMATRIX_CHARGE (contractid,  ESS_code, trdays, Slab1, Slab2, Slab3, Slab4, Slab5, Slab6) VALUES ('" + ContractID + "','" + ESS_code + "', " + trdays + ", " + Slab1 + ", " + Slab2 + ", " + Slab3 + ", " + Slab4 + ", " + Slab5 + ", " + Slab6 + ")";

            int req = GF.SaveRequestServices(sql.Replace("'", "''"), "InsertESSCodeSlabHDR", "", "");
            DataTable dt = GF.GetDataTableFromSP(sql);
            return dt;
        }

        public List<lannedor_custcontract_frtmatrix_slabhdr> GetSLABHDRList(string ContractID)
        {
            // Returns the ODA slab headers for the contract. This reader and the two below all map
            // into lannedor_custcontract_frtmatrix_slabhdr, although each selects different
            // columns.
            string sql = "select ContractId,Custcode,matrix_type,slab_code,slab_from,slab_to,contract_type from LANNEDOR_CUSTCONTRACT_ODAMATRIX_SLABHDR where ContractId='" + ContractID + "' ";
            DataTable dt = GF.GetDataTableFromSP(sql);
            List<lannedor_custcontract_frtmatrix_slabhdr> lstp = DataRowToObject.CreateListFromTable<lannedor_custcontract_frtmatrix_slabhdr>(dt);
            return lstp;
        }

        public List<lannedor_custcontract_frtmatrix_slabhdr> GetDistHdrList(string ContractID)
        {
            // Returns the distance-header rows for the contract: the minimum ODA charge and the
            // ESS bands.
            string sql = "select ContractId,Custcode,matrix_type,MIN_ODACHRG,ESS_code,ESS_from,ESS_to,contract_type from LANNEDOR_CUSTCONTRACT_ODAMATRIX_DISTHDR where ContractId='" + ContractID + "' ";
            DataTable dt = GF.GetDataTableFromSP(sql);
            List<lannedor_custcontract_frtmatrix_slabhdr> lstp = DataRowToObject.CreateListFromTable<lannedor_custcontract_frtmatrix_slabhdr>(dt);
            return lstp;
        }

        public List<lannedor_custcontract_frtmatrix_slabhdr> GetMatrixChargeList(string ContractID)
        {
            // Returns the charge rows for each ESS code, with transit days and the six slab rates
            // aliased Slab1 to Slab6.
            string sql = "select ContractId,ESS_code,trdays,slab1 as Slab1,slab2 as Slab2,slab3 as Slab3,slab4 as Slab4 ,slab5 as Slab5,slab6 as Slab6 from LANNEDOR_CUSTCONTRACT_ODAMATRIX_CHARGE where ContractId='" + ContractID + "' ";
            DataTable dt = GF.GetDataTableFromSP(sql);
            List<lannedor_custcontract_frtmatrix_slabhdr> lstp = DataRowToObject.CreateListFromTable<lannedor_custcontract_frtmatrix_slabhdr>(dt);
            return lstp;
        }
        #endregion
        #region Master Customer-WISE Contract Template

        public List<Oblelin_Custcontract_locaton_zone_transmode_wise_master> GetCustconzonelocationtransmodewisemaster(string Loccode)
        {
            // The call runs without EXEC, which T-SQL allows because it is the first statement of
            // the batch.
            string sql = "USP_Custconzonelocationtransmodewisemaster '" + Loccode + "'";
            DataTable dt = GF.GetDataTableFromSP(sql);
            List<Oblelin_Custcontract_locaton_zone_transmode_wise_master> lstp = DataRowToObject.CreateListFromTable<Oblelin_Custcontract_locaton_zone_transmode_wise_master>(dt);
            return lstp;
        }

        public bool InsertCustcon_zonelocationtransmodewisemaster(string XML, string branch)
        {
            bool flag = false;

            string sql = "exec USP_InsertCustconzonelocationtransmodewisemaster '" + XML + "','" + branch + "'";
            int req = GF.SaveRequestServices(sql.Replace("'", "''"), "InsertCustconzonelocationtransmodewisemaster", "", "");
            DataTable sresult = GF.GetDataTableFromSP(sql);

            // Returns true only when the procedure's first row has STATUS '1'. An empty result or
            // any other status gives false, and a result without a STATUS column throws
            // ArgumentException from the row indexer.
            if (sresult.Rows.Count > 0)
            {
                if (sresult.Rows[0]["STATUS"].ToString() == "1")
                {
                    flag = true;
                }
            }
            return flag;
        }

        public List<OBLELIN_Charges_Customer_Template> GetChargeMatrixForContractTemplate()
        {
            // Uses the same charge filter as GetChargeMatrixCriteria, plus RNo numbered from 1.
            // ORDER BY (SELECT NULL) means the numbering follows whatever order the server
            // returns.
            string sql = "SELECT ROW_NUMBER() OVER (ORDER BY (SELECT NULL)) as RNo,chargecode,chargename FROM dbo.lannedor_master_charge WHERE chargetype='DKT' AND basedon='NONE' AND basecode='NONE' AND booktimeflag='Y' AND deltimeflag='N' AND activeflag='Y' AND ChargeCode NOT IN ('SCHG10','SCHG11','SCHG12','SCHG13','SCHG14','SCHG17','SCHG20','UCHG01','UCHG02','UCHG03','UCHG04')";
            DataTable dtsvtype = GF.GetDataTableFromSP(sql);
            List<OBLELIN_Charges_Customer_Template> lstp = DataRowToObject.CreateListFromTable<OBLELIN_Charges_Customer_Template>(dtsvtype);
            return lstp;
        }

        public DataTable InsertCustomerContractTemplate(string XML, string CustChargesXML, string ContractTermsXML, string BaseUserName, string BaseLocationCode)
        {
            DataTable dt = new DataTable();

            // All five values become quoted literals for the template insert procedure, and the
            // SaveRequestServices call comes before the run.
            String sql = "exec Usp_Insert_CustomerContractTemplate '" + XML + "','" + CustChargesXML + "','" + ContractTermsXML + "','" + BaseUserName + "','" + BaseLocationCode + "'";
            int req = GF.SaveRequestServices(sql.Replace("'", "''"), "InsertCustomerContractTemplate", "", "");
            return GF.GetDataTableFromSP(sql);
        }

        public List<ContractTemplateRates> GetContractTemplateRates(string CustCD, string TransitMode, string Matrix, string RateType)
        {
            // The customer code, mode, matrix and rate type are passed as quoted literals, and
            // each row maps to ContractTemplateRates.
            string sql = "EXEC USP_GetContractRates '" + CustCD + "','" + TransitMode + "','" + Matrix + "','" + RateType + "'";
            DataTable dt = GF.GetDataTableFromSP(sql);
            List<ContractTemplateRates> lstp = DataRowToObject.CreateListFromTable<ContractTemplateRates>(dt);
            return lstp;
        }

        #endregion

        #endregion
    }
}
