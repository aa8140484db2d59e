/*
 * Exercises the operation and accounts service in the same way as the fleet tests: rows are seeded
 * per procedure or table, a method is called, and the test checks the returned rows or value
 * against the SQL text and bound values in the journal. Most tests confirm which arguments travel
 * as parameters and that DateTime values become day, month-name, year text. Others pin down
 * fallbacks: the answer when nothing is seeded, branches chosen by an argument, and calls that
 * must throw FaultException.
 */
using System;
using System.Data;
using System.Linq;
using System.ServiceModel;
using NORBERIO.ViewModels;
using Xunit;

namespace GallaVex.Tests
{
    /// <summary>
    /// Uses the same collection as the fleet tests, so these tests do not run in parallel with them
    /// while they use the shared Services fixture.
    /// </summary>
    [Collection("services")]
    public class OperationAccountsTests
    {
        /// <summary>
        /// Gives access to row seeding, the journal and the Operation service under test.
        /// </summary>
        readonly Services s;

        public OperationAccountsTests(Services services)
        {
            s = services;
            // Runs before every test because xUnit builds a new instance each time. The duplicate
            // bill check relies on starting with nothing seeded.
            s.Reset();
        }

        [Fact]
        public void O13_BillSubmissionListsBillsForTheFilter()
        {
            s.Rows("lannedor_BillSubmission_NewMVCPortal", new { BillNo = "BL001" }, new { BillNo = "BL002" });
            // The DateTime filter bounds are sent as day, month-name, year text, as the journal
            // tail shows. Both seeded bills are counted.
            var model = new BillingFilterViewModel { BillNo = "BL00", BillingParty = "CUST9", BillType = "2", ManualBillNo = "MB7", FromDate = new DateTime(2024, 3, 1), ToDate = new DateTime(2024, 3, 5) };
            Assert.Equal(2, s.Operation.GetBillForSubmission(model, "LOC1", "CMP1", "USR1", "2023_24").Count);
            Assert.Contains("exec [lannedor_BillSubmission_NewMVCPortal] @BillNo,@BillingParty,@BillType,@FromDate,@ToDate,@Loccode,@ManualBillNo,@CompanyCode,@Finyear     -- @BillNo='BL00', @BillingParty='CUST9', @BillType='2', @FromDate='01 Mar 2024', @ToDate='05 Mar 2024', @Loccode='LOC1', @ManualBillNo='MB7', @CompanyCode='CMP1', @Finyear='2023_24'", s.Journal());
        }

        [Fact]
        public void O14_DuplicateBillCheckGivesTheAnswerOrF()
        {
            // With no seeded rows the answer is "F"; once a row exists, its first cell is
            // returned.
            Assert.Equal("F", s.Operation.Duplicate_BillNO_Check("BL404"));
            s.Rows("LANNEDOR_Bill_Duplicate_Check_Collection", new { Result = "Y" });
            Assert.Equal("Y", s.Operation.Duplicate_BillNO_Check("BL405"));
            Assert.Contains("EXEC LANNEDOR_Bill_Duplicate_Check_Collection @BILLNO -- @BILLNO='BL405'", s.Journal());
        }

        [Fact]
        public void O15_DebitCreditVoucherIsKeptThenGenerated()
        {
            s.Rows("usp_Generate_ManualAccountDetails_Ver4_NewPortal", new { VoucherNo = "VR0042", Status = "Done" });
            DataTable dt = s.Operation.InsertmanualDebitCreditVoucher("<V n='1'/>", "<A a='2'/>");
            Assert.Equal("VR0042", dt.Rows[0]["VoucherNo"]);
            // Quotes are doubled again at each level: a single quote in the XML shows as two in
            // the call's tail and as four inside @Request, because that value quotes the
            // already-logged line.
            Assert.Contains("exec usp_Generate_ManualAccountDetails_Ver4_NewPortal @XML,@XMLArticle -- @XML='<V n=''1''/>', @XMLArticle='<A a=''2''/>'", s.Journal());
            Assert.Contains("@Request='exec usp_Generate_ManualAccountDetails_Ver4_NewPortal @XML,@XMLArticle -- @XML=''<V n=''''1''''/>'', @XMLArticle=''<A a=''''2''''/>'''", s.Journal());
        }

        [Fact]
        public void O16_AdviceGenerationSendsTheAdvice()
        {
            s.Rows("usp_Insert_lannedor_Advice_hdr_ChqDetail_NewPortal", new { AdviceNo = "ADV77" });
            // The decimal amount keeps its scale and goes unquoted as 1250.50. The reason's
            // apostrophe is doubled only in the tail, so the reason is bound.
            DataTable dt = s.Operation.GetAdviceGenerationSubmit("05 Mar 2024", "F", "BLR", "DEL", 1250.50m, "Driver's fuel", "Cheque", "Bill", "2023_24", "EMP1", "BNK1", "CH123", "04 Mar 2024", "Y", "CMP1", "ADV77");
            Assert.Equal("ADV77", dt.Rows[0][0]);
            Assert.Contains("exec usp_Insert_lannedor_Advice_hdr_ChqDetail_NewPortal @AdviceDt,@AdviceType,@RaisedOn,@RaisedBy,@PaymentAmount,@reason,@PayMode,@enclosed,@BaseFinYear,@AdvGenByCd,@fromAcccode,@ChequeNo,@ChequeDate,@ChqueEntry_YN_14,@COMPANY_CODE,@Adviceno"
                + " -- @AdviceDt='05 Mar 2024', @AdviceType='F', @RaisedOn='BLR', @RaisedBy='DEL', @PaymentAmount=1250.50, @reason='Driver''s fuel', @PayMode='Cheque', @enclosed='Bill', @BaseFinYear='2023_24',"
                + " @AdvGenByCd='EMP1', @fromAcccode='BNK1', @ChequeNo='CH123', @ChequeDate='04 Mar 2024', @ChqueEntry_YN_14='Y', @COMPANY_CODE='CMP1', @Adviceno='ADV77'", s.Journal());
        }

        [Fact]
        public void O17_AcknowledgementListForTheDates()
        {
            s.Rows("usp_Advice_Acknowledge_NewPortal", new { Adviceno = "ADV1" }, new { Adviceno = "ADV2" });
            // Both DateTime bounds become day, month-name, year text, and the count reflects the
            // two seeded advices.
            Assert.Equal(2, s.Operation.GetAdivceAcknowledgementList(new DateTime(2024, 2, 1), new DateTime(2024, 2, 29), "ADV", "BLR", "acctrans_23_24", "CMP1").Count);
            Assert.Contains("exec usp_Advice_Acknowledge_NewPortal @Fromdate,@ToDate,@Adviceno,@raisedon,@transtable,@CompanyCode -- @Fromdate='01 Feb 2024', @ToDate='29 Feb 2024', @Adviceno='ADV', @raisedon='BLR', @transtable='acctrans_23_24', @CompanyCode='CMP1'", s.Journal());
        }

        [Fact]
        public void O18_AdviceCancellationCallsTheProcedure()
        {
            s.Rows("usp_Advice_Cancellation_NewPortal", new { Msg = "Cancelled" });
            // The cancellation DateTime is turned into text in the same form, and the procedure's
            // row is returned as a table.
            DataTable dt = s.Operation.GetAdviceCancellationSubmit("EMP2", new DateTime(2024, 3, 9), "Party's name wrong", "ADV9", "2023_24");
            Assert.Equal("Cancelled", dt.Rows[0]["Msg"]);
            Assert.Contains("usp_Advice_Cancellation_NewPortal @entryby,@Fromdate,@Cancel_Reason,@Adviceno,@BaseFinancialYear"
                + " -- @entryby='EMP2', @Fromdate='09 Mar 2024', @Cancel_Reason='Party''s name wrong', @Adviceno='ADV9', @BaseFinancialYear='2023_24'", s.Journal());
        }

        [Fact]
        public void O19_RebateAndServiceTaxRates()
        {
            s.Rows("LanneDor_taxrebate", new { stax_rebate_per = 0.7 });
            s.Rows("lannedor_chargemst", new { servicetaxrate = 14.5 });
            // The rebate rate comes back as a double with the date bound. The service tax rate,
            // seeded as a double, is returned as the decimal 14.5m, so the method converts it.
            Assert.Equal(0.7, s.Operation.GetRebateRate(new DateTime(2024, 3, 5)));
            Assert.Equal(14.5m, s.Operation.getServicetaxrate());
            Assert.Contains("FROM LanneDor_taxrebate  WHERE @date BETWEEN startdate AND enddate and stax_rebate_per>0 -- @date='05 Mar 2024'", s.Journal());
        }

        [Fact]
        public void O20_ChequeBounceAndDepositsOfTheYear()
        {
            s.Rows("USP_Chq_Deposit_Details", new { Chqno = "CH1" }, new { Chqno = "CH1" });
            // No rows are seeded for the bounce procedure, yet the method returns "Sucess", so
            // that answer does not come from a result row.
            Assert.Equal("Sucess", s.Operation.Chq_Bounce_Updation("CH1", "01 Mar 2024", "06 Mar 2024", "EMP3", "2023_24", "23"));
            // ListChqDeposit builds the table name by prefixing Lannedor_acctrans_ to the year
            // suffix, so "23_24" becomes Lannedor_acctrans_23_24, and binds it as @tablename.
            Assert.Equal(2, s.Operation.ListChqDeposit("CH1", "01 Mar 2024", "23_24").Count);
            Assert.Contains("Exec USP_ChequeBounceProcess @Chqno,@ChqDate,@BounceDate,@UserName,@FinYear,@SubYear -- @Chqno='CH1', @ChqDate='01 Mar 2024', @BounceDate='06 Mar 2024', @UserName='EMP3', @FinYear='2023_24', @SubYear='23'", s.Journal());
            Assert.Contains("exec USP_Chq_Deposit_Details @Chqno,@ChqDate,@tablename -- @Chqno='CH1', @ChqDate='01 Mar 2024', @tablename='Lannedor_acctrans_23_24'", s.Journal());
        }

        [Fact]
        public void O21_BankLocationsOfOneBranchOrAll()
        {
            s.Rows("lannedor_location", new { LocCode = "BLR", LocName = "BLR : Bangalore" }, new { LocCode = "DEL", LocName = "DEL : Delhi" });
            // A branch code filters by the bound loccode. An empty code switches to a query for
            // level '2' locations plus those at level '1', and both seeded rows come back.
            Assert.Equal("BLR : Bangalore", s.Operation.BankLocationList("BLR").Single().LocName);
            Assert.Equal(2, s.Operation.BankLocationList("").Count);
            Assert.Contains("from lannedor_location where  loccode=@branchCode -- @branchCode='BLR'", s.Journal());
            Assert.Contains("where LOC_LEVEL='2' or loccode in (select loccode from lannedor_location where loc_level='1') order by locname", s.Journal());
        }

        [Fact]
        public void O21_CreditAndDebitListsAskForTheirOwnSide()
        {
            s.Rows("USP_Bank_Reconsilation_Module", new { Srno = 1 }, new { Srno = 2 });
            // The credit and debit lists bind the same seven values; only the literal 'Credit' or
            // 'Debit' in the fifth position differs.
            Assert.Equal(2, s.Operation.GetAccountTranCreaditList("acctrans_23_24", "BNK1", "01 Mar 2024", "31 Mar 2024", "All", "CH5", "CMP1").Count);
            s.Operation.GetAccountTranDebitList("acctrans_23_24", "BNK1", "01 Mar 2024", "31 Mar 2024", "All", "CH5", "CMP1");
            string values = " -- @Bankcode='BNK1', @Fromdate='01 Mar 2024', @Todate='31 Mar 2024', @transTable='acctrans_23_24', @TranType='All', @ChequeNo='CH5', @compayCode='CMP1'";
            Assert.Contains("exec USP_Bank_Reconsilation_Module @Bankcode,@Fromdate,@Todate,@transTable,'Credit',@TranType,@ChequeNo,@compayCode" + values, s.Journal());
            Assert.Contains("exec USP_Bank_Reconsilation_Module @Bankcode,@Fromdate,@Todate,@transTable,'Debit',@TranType,@ChequeNo,@compayCode" + values, s.Journal());
        }

        [Fact]
        public void O21_LedgerTableIsANameAndTheValuesGoAsParameters()
        {
            s.Rows("acctrans_23_24", new { acccode = "BNK1", AccDesc = "State Bank" }, new { acccode = "BNK2", AccDesc = "City Bank" });
            // The ledger table name is spliced into the statement inside brackets, while the
            // account code is bound.
            Assert.Equal("City Bank", s.Operation.getAccountDesc("acctrans_23_24", "BNK2"));
            // The update also splices the bracketed table name. The comment with its apostrophe is
            // bound, and the decimal srno is logged unquoted as 17.
            s.Operation.UpdateBankReModule("acctrans_23_24", "05 Mar 2024", "cleared at party's bank", 17m, "CH5", "01 Mar 2024", "02 Mar 2024");
            string journal = s.Journal();
            Assert.Contains("select accdesc from [acctrans_23_24]  with(NOLOCK) where acccode=@Code -- @Code='BNK2'", journal);
            Assert.Contains("Update [acctrans_23_24] set chqcleardate=@clearDate,Comment=@commet,ChqIssueddate=@ChqIssueddate where  srno=@srno"
                + " -- @clearDate='05 Mar 2024', @commet='cleared at party''s bank', @ChqIssueddate='02 Mar 2024', @srno=17", journal);
        }

        [Fact]
        public void O22_TdsReconciliationListAndAcknowledgement()
        {
            s.Rows("USP_TDS_RECO_ACKNOWLEDGEMENT", new { Srno = 1 }, new { Srno = 2 });
            // Two rows are seeded. The journal shows the bound order differs from the argument
            // order, with the two dates first.
            Assert.Equal(2, s.Operation.GetTDSReconlicationList("VR1", "MR1", "01 Mar 2024", "31 Mar 2024", "CUST9").Count);
            // The file name, receive date and serial are bound, the serial as a quoted string
            // because it is passed as text. The received flag 'Y' is written directly in the
            // statement.
            s.Operation.AddTDSReclocation("form16.pdf", "10 Mar 2024", "77");
            Assert.Contains("exec USP_TDS_RECO_ACKNOWLEDGEMENT @Fromdate,@Todate,@VR,@MR,@CustNo -- @Fromdate='01 Mar 2024', @Todate='31 Mar 2024', @VR='VR1', @MR='MR1', @CustNo='CUST9'", s.Journal());
            Assert.Contains("UPDATE LANNEDOR_TDS_HDR SET FORM16_RCV_STATUS='Y',FORM16_RCV_COPYNM=@FileName,FORM16_RCV_DT=@ReceiveDate WHERE Srno=@SRNO -- @FileName='form16.pdf', @ReceiveDate='10 Mar 2024', @SRNO='77'", s.Journal());
        }

        [Theory]
        [InlineData("DK1", "1")]
        [InlineData("", "0")]
        public void O23_OctroiBillListTypeFollowsTheDocket(string docket, string type)
        {
            s.Rows("USP_OCTROI_BILL_FOR_FINALIZATION_NewPortal", new { BillNo = "OB1" }, new { BillNo = "OB2" });
            Assert.Equal(2, s.Operation.GetOctrioFizaBillList(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), "CUST9", docket, "2023_24", "9", "RO1", "LO1", "3").Count);
            Assert.Contains("EXEC USP_OCTROI_BILL_FOR_FINALIZATION_NewPortal 'Octroi',@FromDate,@ToDate,@PartyCode,@DocketNo,@FinYear,@hidType,@RO,@LO,@BillType"
                + " -- @FromDate='01 Mar 2024', @ToDate='31 Mar 2024', @PartyCode='CUST9', @DocketNo='" + docket + "', @FinYear='2023_24', @hidType='" + type + "', @RO='RO1', @LO='LO1', @BillType='3'", s.Journal());
        }

        [Fact]
        public void O23_OctroiBillFinalizedGivesTheFinalizeResult()
        {
            s.Rows("USP_Octroi_Bill_Finalized", new { Msg = "Finalized OB7" });
            // Bill type "2" runs the finalize procedure with bill and year bound, and its row is
            // returned.
            Assert.Equal("Finalized OB7", s.Operation.AddOctroiBill("2", "OB7", "2023_24").Rows[0]["Msg"]);
            Assert.Contains("exec USP_Octroi_Bill_Finalized @OctroiBill,@Finyear -- @OctroiBill='OB7', @Finyear='2023_24'", s.Journal());
        }

        [Fact]
        public void O23_OctroiBillOfTypeOneIsFinalizedOnlyOnce()
        {
            // The bill master is seeded with OB8 not yet finalized and OB9 already finalized.
            s.Rows("lannedor_BILLMST", new { Finalized = "N", BillNo = "OB8" }, new { Finalized = "Y", BillNo = "OB9" });
            s.Rows("usp_octroibill_transaction", new { Msg = "Posted" });
            Assert.Equal("Posted", s.Operation.AddOctroiBill("1", "OB8", "2023_24").Rows[0]["Msg"]);
            // For type "1", an unfinalized bill gets the finalize update and the transaction
            // procedure in one batch sharing the same bound values.
            Assert.Contains("UPDATE dbo.lannedor_BILLMST WITH(ROWLOCK) SET finalized ='Y' WHERE BillNo=@OctroiBill; exec usp_octroibill_transaction '1',@OctroiBill,@Finyear,'06','E' -- @OctroiBill='OB8', @Finyear='2023_24'", s.Journal());
            // An already finalized bill returns an empty table, and its batch never appears in the
            // journal.
            Assert.Equal(0, s.Operation.AddOctroiBill("1", "OB9", "2023_24").Rows.Count);
            Assert.DoesNotContain("@OctroiBill='OB9', @Finyear='2023_24'", s.Journal());
        }

        [Fact]
        public void O24_TrackingReportName()
        {
            s.Rows("Tracking_Report_Name", new { ReportName = "DKT_Track_TAB" });
            // The report name is the first cell of the procedure's answer for the bound type.
            Assert.Equal("DKT_Track_TAB", s.Operation.Tracking_Report_Name("Docket"));
            Assert.Contains("exec Tracking_Report_Name @Type -- @Type='Docket'", s.Journal());
        }

        [Fact]
        public void O25_PrsDataByNumberAndAnUnknownType()
        {
            s.Rows("lannedor_pdchdr", new { PDCNO = "PRS1", PDCTY = "P", PRSDate = "05 Mar 24", Manualpdcno = "M1" }, new { PDCNO = "PRS2", PDCTY = "P", PRSDate = "06 Mar 24", Manualpdcno = "M2" });
            // Type "PRS" reads the header by the bound number and returns the date text produced
            // by CONVERT style 6. An unknown type such as "XYZ" throws FaultException.
            var prs = s.Operation.GetPRSData("PRS2", "PRS").Single();
            Assert.Equal(new[] { "P", "06 Mar 24", "M2" }, new[] { prs.PDCTY, prs.PRSDate, prs.Manualpdcno });
            Assert.Contains("SELECT PDCNO,PDCTY,CONVERT(varchar,PDCDT,6) AS PRSDate,Manualpdcno FROM lannedor_pdchdr WHERE PDCNO=@PRSNo -- @PRSNo='PRS2'", s.Journal());
            Assert.Throws<FaultException>(() => s.Operation.GetPRSData("PRS2", "XYZ"));
        }

        [Fact]
        public void O26_ServiceTaxRatesOfToday()
        {
            s.Rows("lannedor_chargemst", new { servicetaxrate = 14.0, educessrate = 2.0, heducessrate = 1.0 });
            // The rate query embeds today's date as a day, month-name, year literal rather than
            // binding it, so the expected text is built from DateTime.Now in the same format.
            Assert.Equal(2.0, s.Operation.GetServiceTaxRate().Rows[0]["educessrate"]);
            Assert.Contains("WHERE '" + DateTime.Now.ToString("dd MMM yyyy") + "' BETWEEN startdate AND enddate", s.Journal());
        }

        [Fact]
        public void O27_DuplicateChequeCheck()
        {
            s.Rows("LANNEDOR_Chq_Duplicate_Check", new { Duplicate = "Y" });
            // Both values are bound, and the check's first row is returned as a table.
            Assert.Equal("Y", s.Operation.Duplicate_ChqNO("CH9", "02 Mar 2024").Rows[0][0]);
            Assert.Contains("EXEC LANNEDOR_Chq_Duplicate_Check @Chqno,@ChqDate -- @Chqno='CH9', @ChqDate='02 Mar 2024'", s.Journal());
        }

        [Fact]
        public void O28_DrVrHaltEntry()
        {
            s.Rows("LANNEDOR_DR_VR_Trn_Halt", new { VoucherNo = "VR9" });
            // All five values, the amount included, are bound as quoted strings.
            Assert.Equal("VR9", s.Operation.DR_VR_Trn_Halt("BLR", "07 Mar 2024", "01 Apr 2023", "2023_24", "500").Rows[0][0]);
            Assert.Contains("exec LANNEDOR_DR_VR_Trn_Halt @Brcd,@Trn_date,@FIN_Start,@fin_year,@Netamt -- @Brcd='BLR', @Trn_date='07 Mar 2024', @FIN_Start='01 Apr 2023', @fin_year='2023_24', @Netamt='500'", s.Journal());
        }

        [Fact]
        public void O29_CustomerByTypeAndByCode()
        {
            s.Rows("USP_GetName", new { CUSTNM = "Acme" });
            s.Rows("lannedor_CUSTHDR", new { CUSTCD = "C1" }, new { CUSTCD = "C2" });
            // The by-type call binds type before code, the reverse of the argument order. The
            // by-code call reads the header table with the code bound.
            Assert.Single(s.Operation.GetCustmer_Type("C1", "Vendor"));
            Assert.Single(s.Operation.GetCustmer("C2"));
            Assert.Contains("exec USP_GetName @CUSTType,@CUSTCD  -- @CUSTType='Vendor', @CUSTCD='C1'", s.Journal());
            Assert.Contains("select * from lannedor_CUSTHDR where CUSTCD=@CUSTCD  -- @CUSTCD='C2'", s.Journal());
        }

        /// <summary>
        /// Each rule key maps to a fixed RULE_DESC text, and the answer is the rule value as a
        /// string. The journal assertion ignores case when matching the logged statement.
        /// </summary>
        [Theory]
        [InlineData("RoundOff", "Decimal Values Y/N")]
        [InlineData("EditableServiceTax", "Editable ServiceTax Rate Y/N")]
        [InlineData("CompanyDropDown", "Company Drop Down Y/N")]
        [InlineData("RowwiseSvcTax", "Ledger Wise Service Tax Y/N")]
        [InlineData("Transwiserule", "Transaction Wise Account Category Y/N")]
        [InlineData("CostCenterRule", "Cost Center Wise Accounting")]
        public void O30_ManualVouchersRuleGivesTheRuleValue(string type, string desc)
        {
            // the stand-in answers count(*) and RULE_Y_N alike with the first column
            s.Rows("lannedor_modules_rules", new { RULE_Y_N = 1, Module_Name = "Manual Vouchers", RULE_DESC = desc });
            Assert.Equal("1", s.Operation.ManualVouchersRule(type));
            Assert.Contains("RULE_Y_N FROM lannedor_modules_rules where Module_Name='Manual Vouchers' and RULE_DESC='" + desc + "'", s.Journal(), StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void O30_ManualVouchersRuleAbsentOrUnknownGivesN()
        {
            s.Rows("lannedor_modules_rules", new { RULE_Y_N = 1, Module_Name = "Manual Vouchers", RULE_DESC = "Decimal Values Y/N" });
            // Only the decimal-values rule is seeded, so the cost-center rule finds no match and
            // returns "N" without running the RULE_Y_N query.
            Assert.Equal("N", s.Operation.ManualVouchersRule("CostCenterRule"));
            Assert.DoesNotContain("RULE_Y_N", s.Journal());
            // An unknown key also returns "N" and adds no statement, so the journal still holds
            // the single line from the previous check.
            Assert.Equal("N", s.Operation.ManualVouchersRule("Bogus"));
            Assert.Single(s.Journal().Trim().Split('\n'));
        }

        [Fact]
        public void O31_SystemAccountCodeWithoutTheBranchRule()
        {
            s.Rows("lannedor_acctinfo", new { Acccode = "CMP1", Accdesc = "Company One", Activeflag = "Y" }, new { Acccode = "CMP2", Accdesc = "Company Two", Activeflag = "Y" });
            // Without the branch rule row, the method selects the active account directly by the
            // bound company code.
            Assert.Equal("Company Two", s.Operation.FindOutSystemAccountCode("CMP2", "BLR").Rows.Cast<DataRow>().Single()["Accdesc"]);
            Assert.Contains("select Acccode,Accdesc from lannedor_acctinfo WITH(NOLOCK) where Activeflag='Y' AND Acccode=@CompanyCode -- @CompanyCode='CMP2'", s.Journal());
            // With the rule row seeded, the rule is read first, and the account query still ends
            // with the same active filter and bound company code.
            s.Rows("lannedor_modules_rules", new { RULE_Y_N = 1, Module_Name = "Account Master", RULE_DESC = "Set Branch Code For Account Head" });
            s.Operation.FindOutSystemAccountCode("CMP1", "BLR");
            Assert.Contains("select RULE_Y_N from lannedor_modules_rules where Module_Name='Account Master' and RULE_DESC='Set Branch Code For Account Head'", s.Journal());
            Assert.Contains("WITH(NOLOCK) where Activeflag='Y' AND Acccode=@CompanyCode -- @CompanyCode='CMP1'", s.Journal());
        }

        [Fact]
        public void O31_CheckLocationCountsTheLocation()
        {
            // The seeded row carries a count of 1 for BLR only, so BLR is found and DEL, which
            // matches no row, is not.
            s.Rows("lannedor_location", new { Count = 1, LocCode = "BLR" });
            Assert.True(s.Operation.CheckLocation("BLR"));
            Assert.False(s.Operation.CheckLocation("DEL"));
            Assert.Contains("Select Count(*) from lannedor_location where LocCode=@LocCode -- @LocCode='DEL'", s.Journal());
        }

        [Fact]
        public void O31_NextVouchernoReadsTheProcedureRows()
        {
            s.Rows("usp_next_VoucherNo_Wo_Output", new { NextVoucherNo = "VR/BLR/0001" }, new { NextVoucherNo = "VR/BLR/0002" });
            // The branch code is trimmed before being spliced in, and the output parameter goes as
            // an empty literal. With two rows seeded, the last row's value is returned.
            Assert.Equal("VR/BLR/0002", s.Operation.NextVoucherno(" BLR ", "2023_24"));
            Assert.Contains("EXEC usp_next_VoucherNo_Wo_Output @brcd='BLR', @finyear='2023_24', @NextVoucherNo=''", s.Journal());
        }
    }
}
