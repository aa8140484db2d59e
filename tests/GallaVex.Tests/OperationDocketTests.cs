/*
 * Tests the docket, THC, PRS, GRN, purchase order, debit note and e-docket calls of s.Operation
 * against the shared Services fixture. Each test seeds rows with s.Rows under a table or procedure
 * name, calls one Operation method, and checks both the returned values and the statement text
 * that s.Journal() recorded. In the journal, parameter values follow " -- ": strings are quoted
 * with apostrophes doubled, numbers are bare, and DateTime filters show as day, short month name
 * and year. Several tests also find the whole command quoted again as an @Request value, with
 * every apostrophe doubled once more, sometimes next to an @ServiceName.
 */
using System;
using System.Linq;
using GallaVex.ViewModels;
using NORBERIO.ViewModels;
using Xunit;

namespace GallaVex.Tests
{
    /// <summary>
    /// The "services" collection puts these tests in one xUnit collection with the other Operation
    /// tests, so they share one Services instance and do not run in parallel against it.
    /// </summary>
    [Collection("services")]
    public class OperationDocketTests
    {
        readonly Services s;

        public OperationDocketTests(Services services)
        {
            s = services;
            // xUnit builds a new test class instance for every test, so Reset is called before
            // each test; the assertions expect only the rows and journal entries made inside that
            // test.
            s.Reset();
        }

        [Fact]
        public void O32_FinEditStep4TakesDocketValuesIntoCharges()
        {
            // The charge row keeps edd, billedat, staxregno, stax_paidby and codamt empty, so the
            // non-empty values asserted below can only come from the docket row. FOVCalculated is
            // set only here.
            s.Rows("lannedor_master_docket_charges", new { dockno = "DK71", edd = "", billedat = "", staxregno = "", stax_paidby = "", codamt = "", FOVCalculated = 12.5 });
            // Both docket rows share DK71. Only the second has docksf ".", which the journaled
            // queries filter on, so values such as "DEL", "OLD" or 1.0 from the first row must not
            // reach the result.
            s.Rows("lannedor_master_docket", new { dockno = "DK71", docksf = "A", edd = "01/01/2024", billedat = "DEL", staxregno = "X", stax_paidby = "X", codamt = 1.0, DOCTYP = "OLD", risktype = "C" },
                new { dockno = "DK71", docksf = ".", edd = "09/04/2024", billedat = "BLR", staxregno = "ST55", stax_paidby = "P", codamt = 150.75, DOCTYP = "DKT", risktype = "O" });
            // Single fails if the charges query matched more than one row.
            var c = s.Operation.GetFinEditStep4("DK71").Single();
            // The double codamt 150.75 comes back as the string "150.75".
            Assert.Equal(new[] { "09/04/2024", "BLR", "ST55", "P", "150.75" }, new[] { c.edd, c.billedat, c.staxregno, c.stax_paidby, c.codamt });
            Assert.Equal(12.5m, c.FOVCalculated);
            var d = s.Operation.Get_master_docket("DK71").Single();
            // Get_master_docket also filters on docksf='.', so DOCTYP and risktype must be "DKT"
            // and "O".
            Assert.Equal("DKT O", d.DOCTYP + " " + d.risktype);
            // The charges query reads KKCess as KKCAmount, with 0 when it is null, and passes the
            // docket number as a parameter.
            Assert.Contains("ISNULL(KKCess,0) as KKCAmount,* FROM lannedor_master_docket_charges WHERE dockno=@dockno -- @dockno='DK71'", s.Journal());
            Assert.Contains("stax_paidby,codamt FROM lannedor_master_docket WHERE dockno=@dockno AND docksf='.' -- @dockno='DK71'", s.Journal());
            Assert.Contains("insupl,insupldt,tot_modvat,tot_covers,ctr_no,privatemark,tpnumber FROM lannedor_master_docket a WHERE dockno=@dockno AND docksf='.' -- @dockno='DK71'", s.Journal());
        }

        [Fact]
        public void O33_THCEditDetailIsReadFromTheSummaryNotItsContractTypeName()
        {
            // THC56 is a second summary row that the THC55 lookup must not pick up.
            s.Rows("lannedor_THC_SUMMARY",
                new { THCNO = "THC55", pcamt = 9000.0, ADVAMT = 2500.0, CONTTYP = "02", CONTTYP_Name = "02 : Market", Financial_Edit = "Y" },
                new { THCNO = "THC56", pcamt = 7000.0, ADVAMT = 0.0, CONTTYP = "01", CONTTYP_Name = "01 : Own", Financial_Edit = "" });
            // The general-master row is the VCTYP/02 entry that the journaled subquery looks up.
            // The expected name "02 : Market" is the value stored on the summary row.
            s.Rows("Lannedor_Master_General", new { CodeType = "VCTYP", CodeId = "02", CodeDesc = "Market" });
            var d = s.Operation.GetTHCEditDetail("THC55").Single();
            // The doubles 9000.0 and 2500.0 come back as the strings "9000" and "2500", with no
            // decimal part.
            Assert.Equal(new[] { "9000", "2500", "02 : Market", "Y" }, new[] { d.pcamt, d.ADVAMT, d.CONTTYP_Name, d.Financial_Edit });
            Assert.Contains("from Lannedor_Master_General where CodeType='VCTYP' and CodeID=CONTTYP),'') from lannedor_THC_SUMMARY where thcno=@THCNo -- @THCNo='THC55'", s.Journal());
        }

        [Fact]
        public void O33_SummaryUpdatesTakeTheirValuesAsParameters()
        {
            // The expected return is the literal "SUCESS", exactly as spelled.
            Assert.Equal("SUCESS", s.Operation.UpdateTHCSUMMARY(9000m, 2500m, "BLR", "DEL", "Y", "THC55"));
            s.Operation.UpdateFINDET("pcamt=9000", "THC55");
            string journal = s.Journal();
            // FinStatus is chosen in SQL: with @Advamt 2500 above 0 it is 'GE', and an advance of
            // 0 would give 'AD'. The decimals 9000m and 2500m are journaled unquoted.
            Assert.Contains("UPDATE dbo.lannedor_THC_SUMMARY SET pcamt=@Contamt,ADVAMT=@Advamt,fincmplbr=@Advamtpdat, BalAmtBRCD=@Balamtpdat,FinStatus=(CASE WHEN @Advamt > 0 THEN 'GE' ELSE 'AD' END),Financial_Edit=@HidEditedFiled WHERE thcno=@THCNo"
                + " -- @Contamt=9000, @Advamt=2500, @Advamtpdat='BLR', @Balamtpdat='DEL', @HidEditedFiled='Y', @THCNo='THC55'", journal);
            // UpdateFINDET places its first argument "pcamt=9000" into the SET clause as it
            // stands. Only the THC number is passed as a parameter.
            Assert.Contains("UPDATE dbo.Lannedor_THC_PDC_FIN_DET SET pcamt=9000 WHERE DocNo=@THCNo -- @THCNo='THC55'", journal);
        }

        [Fact]
        public void O33_StandardContractAmountOfRouteElseZero()
        {
            // Route R9 is seeded under the STDAMT alias that the query gives to
            // isnull(std_contamt,0.00).
            s.Rows("lannedor_rutmas", new { rutcd = "R9", STDAMT = 4500.5 });
            Assert.Equal("4500.5", s.Operation.StandardContractAmount("R9"));
            // R8 has no row, so the method returns the string "0.00".
            Assert.Equal("0.00", s.Operation.StandardContractAmount("R8"));
            Assert.Contains("select top 1 STDAMT=isnull(std_contamt,0.00) from lannedor_rutmas With(NOLOCK) where rutcd=@RouteCode -- @RouteCode='R9'", s.Journal());
        }

        /// <summary>
        /// The charge is changed only in the "M" with 900 case, where it is cut to MaxLimit 500.
        /// "A", "XX8" and "M" with 300 (not above 500) all send the charge unchanged.
        /// </summary>
        [Theory]
        [InlineData("A", "900", "900")]
        [InlineData("XX8", "900", "900")]
        [InlineData("M", "900", "500")]
        [InlineData("M", "300", "300")]
        public void O34_PRSArrivalCapsLoadingChargeUnlessUnloadByA(string unloadBy, string charge, string sent)
        {
            s.Rows("USP_UpdatePDC_Details", new { Status = "OK" });
            // The apostrophe in VendorName_new checks quote doubling: it is journaled as 'Vee''s
            // Carriers'.
            var m = new PRSArrivalsViewModel { PAVM = new PRSArrivalsDetailViewModel { PDCNO = "PDC4", RateType = "K", UnloadBy = unloadBy, LoadingCharge = charge, MaxLimit = "500", Rate = "2.5", ArrivalDT = "05 Mar 2024", VendorCode_new = "V3", VendorName_new = "Vee's Carriers" } };
            // UpdatePRSArrival returns a DataSet, so the seeded Status row is read from its first
            // table.
            Assert.Equal("OK", s.Operation.UpdatePRSArrival("<r/>", m, "U7").Tables[0].Rows[0]["Status"]);
            Assert.Contains("exec USP_UpdatePDC_Details @PRS_DETAILS,@PDCNO,@RateType,@UnloadBy,@LoadingCharge,@Rate,@ArrivalDT,@UserId,@VendorCode_new,@VendorName_new"
                + " -- @PRS_DETAILS='<r/>', @PDCNO='PDC4', @RateType='K', @UnloadBy='" + unloadBy + "', @LoadingCharge='" + sent + "', @Rate='2.5', @ArrivalDT='05 Mar 2024', @UserId='U7', @VendorCode_new='V3', @VendorName_new='Vee''s Carriers'", s.Journal());
            // In the @Request copy every quote is doubled again, so the vendor's single apostrophe
            // becomes four.
            Assert.Contains("@Request='exec USP_UpdatePDC_Details @PRS_DETAILS,@PDCNO,@RateType,@UnloadBy,@LoadingCharge,@Rate,@ArrivalDT,@UserId,@VendorCode_new,@VendorName_new"
                + " -- @PRS_DETAILS=''<r/>'', @PDCNO=''PDC4'', @RateType=''K'', @UnloadBy=''" + unloadBy + "'', @LoadingCharge=''" + sent + "'', @Rate=''2.5'', @ArrivalDT=''05 Mar 2024'', @UserId=''U7'', @VendorCode_new=''V3'', @VendorName_new=''Vee''''s Carriers'''", s.Journal());
        }
        [Fact]
        public void O35_POGRNGenerationSendsFilterWithFormattedDates()
        {
            // The two item rows must come back in seeded order.
            s.Rows("USP_DOCUMENT_FOR_GRN_GENERATION", new { ICode = "IC1", IteamName = "IC1:Tyre" }, new { ICode = "IC2", IteamName = "IC2:Tube" });
            // The DateTime bounds are sent as '05 Mar 2024' and '06 Apr 2024'. In the procedure
            // call the sixth argument is a literal '' and the last is the literal 'PO'.
            var f = new FuelBillEntyQuery { FromDate = new DateTime(2024, 3, 5), ToDate = new DateTime(2024, 4, 6), RegionCode = "RG", LocationCode = "LC", VehicleNo = "VN", VendorCode = "VC", MatCat = "MC" };
            Assert.Equal(new[] { "IC1:Tyre", "IC2:Tube" }, s.Operation.GetPOGRNGeneration(f, "CO1").Select(x => x.IteamName));
            Assert.Contains("EXEC USP_DOCUMENT_FOR_GRN_GENERATION @FromDate,@ToDate,@RegionCode,@LocationCode,@VehicleNo,'',@VendorCode,@MatCat,@CompanyCode,'PO'"
                + " -- @FromDate='05 Mar 2024', @ToDate='06 Apr 2024', @RegionCode='RG', @LocationCode='LC', @VehicleNo='VN', @VendorCode='VC', @MatCat='MC', @CompanyCode='CO1'", s.Journal());
        }

        [Fact]
        public void O36_GRNReAssignIsSavedThenRun()
        {
            s.Rows("Usp_Insert_GRNGenerationReAssign", new { GRNNo = "GRN5" });
            // InsertGRNGenerationReAssign returns a DataTable whose first cell holds the seeded
            // GRNNo.
            Assert.Equal("GRN5", s.Operation.InsertGRNGenerationReAssign("<g/>", "BR5", "U8", "2024", "SK1").Rows[0][0]);
            Assert.Contains("exec Usp_Insert_GRNGenerationReAssign @XML1,@BaseLocationCode,@UserName,@Baseyear,@SKUID -- @XML1='<g/>', @BaseLocationCode='BR5', @UserName='U8', @Baseyear='2024', @SKUID='SK1'", s.Journal());
            Assert.Contains("@Request='exec Usp_Insert_GRNGenerationReAssign @XML1,@BaseLocationCode,@UserName,@Baseyear,@SKUID -- @XML1=''<g/>'', @BaseLocationCode=''BR5'', @UserName=''U8'', @Baseyear=''2024'', @SKUID=''SK1'''", s.Journal());
            // The service name journaled with the request is the method name, not the procedure
            // name.
            Assert.Contains("@ServiceName='InsertGRNGenerationReAssign'", s.Journal());
        }

        [Fact]
        public void O37_POAdvancePaymentSendsAmounts()
        {
            s.Rows("sp_Insert_PurchseOrderDetail_For_Advance_Payment", new { VoucherNo = "VR3" });
            // In these amounts the pending 800.5 is 1000.5 minus the advance 200, and cheque 150
            // plus cash 50 also make 200. Decimals are journaled as 1000.5 and 200, with no
            // trailing zeros.
            var dt = s.Operation.sp_Insert_PurchseOrderDetail_For_Advance_Payment("PO9", 1000.5m, 200m, 800.5m, 150m, 50m, "05 Mar 2024", "B", "CHQ1", "BL1", "CL1", "U6", "2024", "<c/>");
            Assert.Equal("VR3", dt.Rows[0][0]);
            Assert.Contains("exec sp_Insert_PurchseOrderDetail_For_Advance_Payment @pocode,@PO_AMOUNT,@PO_advamt,@pendamt,@ChequeAmount,@CashAmount,@ChequeDate,@PaymentMode,@ChequeNo,@BankLedger,@CashLedger,@BaseUserName,@BaseFinYear,@XML_Chq_Det"
                + " -- @pocode='PO9', @PO_AMOUNT=1000.5, @PO_advamt=200, @pendamt=800.5, @ChequeAmount=150, @CashAmount=50, @ChequeDate='05 Mar 2024', @PaymentMode='B', @ChequeNo='CHQ1', @BankLedger='BL1', @CashLedger='CL1', @BaseUserName='U6', @BaseFinYear='2024', @XML_Chq_Det='<c/>'", s.Journal());
        }

        [Fact]
        public void O38_PDCRatePerGram()
        {
            s.Rows("USP_GetPDCRatePerGram", new { Rate = 0.75 });
            Assert.Equal(0.75, s.Operation.GetPDCRatePerGram("BR4", "VT1", "U5", "P1").Rows[0]["Rate"]);
            // The expected text keeps two spaces after the procedure name, so it must match the
            // journal exactly.
            Assert.Contains("EXEC USP_GetPDCRatePerGram  @BranchCode,@VehicleType,@UserName,@PDCType -- @BranchCode='BR4', @VehicleType='VT1', @UserName='U5', @PDCType='P1'", s.Journal());
        }

        [Fact]
        public void O39_SubmitPRQ()
        {
            s.Rows("USP_QUICK_DOCKET_ENTRY_NewPortal", new { DockNo = "QD1" });
            Assert.Equal("QD1", s.Operation.SubmitPRQ("<q/>", "2024", "U4", "C2", "BR3", "Q").Rows[0][0]);
            Assert.Contains("exec USP_QUICK_DOCKET_ENTRY_NewPortal @XML,@FinYear,@UserName,@CompanyCode,@BRCD,@Type -- @XML='<q/>', @FinYear='2024', @UserName='U4', @CompanyCode='C2', @BRCD='BR3', @Type='Q'", s.Journal());
            Assert.Contains("@Request='exec USP_QUICK_DOCKET_ENTRY_NewPortal @XML,@FinYear,@UserName,@CompanyCode,@BRCD,@Type -- @XML=''<q/>'', @FinYear=''2024'', @UserName=''U4'', @CompanyCode=''C2'', @BRCD=''BR3'', @Type=''Q'''", s.Journal());
            // The @ServiceName for this request is 'SubmitPRQ'.
            Assert.Contains("@ServiceName='SubmitPRQ'", s.Journal());
        }

        [Fact]
        public void O40_SubmitPRQRequestGivesFirstResultSet()
        {
            // The two object arrays seed two result sets. SubmitPRQRequest must return the first,
            // so "PR1" is read and "X" is not.
            s.Rows("Usp_Submit_Pickup_Request_FromPortal", new object[] { new { PRQNo = "PR1" } }, new object[] { new { PRQNo = "X" } });
            Assert.Equal("PR1", s.Operation.SubmitPRQRequest("<p/>", "BR2", "U3", "2024", "M").Rows[0][0]);
            Assert.Contains("EXEC Usp_Submit_Pickup_Request_FromPortal @xmlDoc1,@BRCD,@UserName,@FinYear,@Type -- @xmlDoc1='<p/>', @BRCD='BR2', @UserName='U3', @FinYear='2024', @Type='M'", s.Journal());
        }

        [Fact]
        public void O41_DebitNoteDoublesQuotesOfXml()
        {
            s.Rows("usp_OBLELIN_CRDR_Insert", new { DocNo = "DN9" });
            // The single quotes inside the XML attributes are doubled in the direct call ('1'
            // becomes ''1''). The method returns the DocNo string "DN9" itself, not a table.
            Assert.Equal("DN9", s.Operation.InsertDebitNoteDetails("<m a='1'/>", "<d/>", "<g b='2'/>"));
            Assert.Contains("exec usp_OBLELIN_CRDR_Insert @Xml_Mst_Details,@Xml_Det_Details,@xmlDocGSTCha -- @Xml_Mst_Details='<m a=''1''/>', @Xml_Det_Details='<d/>', @xmlDocGSTCha='<g b=''2''/>'", s.Journal());
            // Inside @Request the attribute quotes are doubled twice, ending as four quotes on
            // each side of 1 and 2.
            Assert.Contains("@Request='exec usp_OBLELIN_CRDR_Insert @Xml_Mst_Details,@Xml_Det_Details,@xmlDocGSTCha -- @Xml_Mst_Details=''<m a=''''1''''/>'', @Xml_Det_Details=''<d/>'', @xmlDocGSTCha=''<g b=''''2''''/>'''", s.Journal());
        }

        [Fact]
        public void O42_DocketsForHOVerification()
        {
            s.Rows("USP_GetCustomerWiseDocketForVerification", new { DOCKNO = "D1", party_name = "Acme" }, new { DOCKNO = "D2", party_name = "Bolt" });
            // The BillingFilterViewModel DateTime bounds are journaled as '05 Mar 2024' and '06
            // Apr 2024'.
            var list = s.Operation.GetDocketForHOVerification(new BillingFilterViewModel { FromDate = new DateTime(2024, 3, 5), ToDate = new DateTime(2024, 4, 6), BillingParty = "CP1" });
            Assert.Equal(new[] { "D1 Acme", "D2 Bolt" }, list.Select(d => d.DOCKNO + " " + d.party_name));
            Assert.Contains("EXEC USP_GetCustomerWiseDocketForVerification @FromDate,@ToDate,@BillingParty -- @FromDate='05 Mar 2024', @ToDate='06 Apr 2024', @BillingParty='CP1'", s.Journal());
        }

        [Fact]
        public void O43_InternalMovement()
        {
            s.Rows("Usp_Internal_Movement_Insert", new { MoveNo = "IM2" });
            Assert.Equal("IM2", s.Operation.Internal_Movement_Insert("<x/>", "BR1", "U2", "2024", "C1").Rows[0][0]);
            Assert.Contains("exec Usp_Internal_Movement_Insert @XML1,@BRCD,@UserName,@basefinyear,@BaseCompanyCode -- @XML1='<x/>', @BRCD='BR1', @UserName='U2', @basefinyear='2024', @BaseCompanyCode='C1'", s.Journal());
            Assert.Contains("@Request='exec Usp_Internal_Movement_Insert @XML1,@BRCD,@UserName,@basefinyear,@BaseCompanyCode -- @XML1=''<x/>'', @BRCD=''BR1'', @UserName=''U2'', @basefinyear=''2024'', @BaseCompanyCode=''C1'''", s.Journal());
            // The service name journaled here is 'Internal_Movement', which is neither the method
            // nor the procedure name.
            Assert.Contains("@ServiceName='Internal_Movement'", s.Journal());
        }

        [Fact]
        public void O44_HoldDocketSeriesGivesEveryResultSet()
        {
            // Two result sets are seeded, and SubmitHoldDocketSeries must return both of them in
            // one DataSet.
            s.Rows("Usp_Submit_Hold_Docket_Series_FromPortal", new object[] { new { PRQNo = "PR7" } }, new object[] { new { DockNo = "HD7" } });
            var ds = s.Operation.SubmitHoldDocketSeries("<p/>", "<d/>", "BR6", "U9", "2024", "C3", "H");
            Assert.Equal("PR7 HD7", ds.Tables[0].Rows[0][0] + " " + ds.Tables[1].Rows[0][0]);
            Assert.Contains("EXEC Usp_Submit_Hold_Docket_Series_FromPortal @PRQXML,@QuickDocketXML,@BRCD,@UserName,@FinYear,@CompanyCode,@Type"
                + " -- @PRQXML='<p/>', @QuickDocketXML='<d/>', @BRCD='BR6', @UserName='U9', @FinYear='2024', @CompanyCode='C3', @Type='H'", s.Journal());
        }

        [Fact]
        public void O46_EDocketApprovedListAndApproval()
        {
            s.Rows("USP_EDocketApprovedList", new { DOCKNO = "DK5", IsApproved = true });
            s.Rows("USP_Update_EDocketApproved", new { Msg = "Approved" });
            var wmd = new LanneDor_Master_Docket_List { FromDate = "2024-03-05", ToDate = "2024-04-06", DOCKNO = "DK5", PARTY_CODE = "CP2" };
            Assert.True(s.Operation.GetEDocketApprovedList(wmd, "LOC1", "U1").Single().IsApproved);
            // The arguments are passed as docket, user, type, comment, but the procedure takes the
            // comment before the type. The apostrophe in the comment is journaled doubled.
            Assert.Equal("Approved", s.Operation.EDocketApprovedNO("DK5", "U1", "R", "consignee's address wrong"));
            Assert.Contains("exec USP_EDocketApprovedList @FromDate,@ToDate,@DOCKNO,@PARTY_CODE,@Location,@BaseUserName"
                + " -- @FromDate='05 Mar 2024', @ToDate='06 Apr 2024', @DOCKNO='DK5', @PARTY_CODE='CP2', @Location='LOC1', @BaseUserName='U1'", s.Journal());
            Assert.Contains("exec USP_Update_EDocketApproved @dockno,@Username,@CancelComment,@type -- @dockno='DK5', @Username='U1', @CancelComment='consignee''s address wrong', @type='R'", s.Journal());
        }

        [Fact]
        public void O47_EDocketStatusList()
        {
            s.Rows("USP_GetEDocketStatusList", new { DOCKNO = "DK6", Status = "Done" });
            // These dates are already strings in '05 Mar 2024' form and reach the procedure
            // unchanged.
            Assert.Equal("Done", s.Operation.GetEDocketCompletionListDT("05 Mar 2024", "06 Apr 2024", "DK6", "CP3", "LOC2", "C4").Rows[0]["Status"]);
            Assert.Contains("exec [USP_GetEDocketStatusList] @FromDate,@ToDate,@DOCKNO,@PARTY_CODE,@BaseLocationCode,@BaseCompanyCode"
                + " -- @FromDate='05 Mar 2024', @ToDate='06 Apr 2024', @DOCKNO='DK6', @PARTY_CODE='CP3', @BaseLocationCode='LOC2', @BaseCompanyCode='C4'", s.Journal());
        }

        [Fact]
        public void O48_EDocketViewList()
        {
            s.Rows("USP_EDocketViewPrintList", new { DOCKNO = "DK8", Consinee = "Zed" });
            var wmd = new LanneDor_Master_Docket_List { FromDate = "2024-03-05", ToDate = "2024-04-06", DOCKNO = "DK8" };
            // The seeded Consinee value (spelled as the property) must come through on the single
            // mapped item.
            Assert.Equal("Zed", s.Operation.EDocketViewList(wmd, "LOC3").Single().Consinee);
            // Only the three filter values are journaled as parameters.
            Assert.Contains("exec USP_EDocketViewPrintList @FromDate,@ToDate,@DOCKNO -- @FromDate='05 Mar 2024', @ToDate='06 Apr 2024', @DOCKNO='DK8'", s.Journal());
        }
    }
}
