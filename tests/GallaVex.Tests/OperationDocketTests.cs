using System;
using System.Linq;
using GallaVex.ViewModels;
using NORBERIO.ViewModels;
using Xunit;

namespace GallaVex.Tests
{
    [Collection("services")]
    public class OperationDocketTests
    {
        readonly Services s;

        public OperationDocketTests(Services services)
        {
            s = services;
            s.Reset();
        }

        [Fact]
        public void O32_FinEditStep4TakesDocketValuesIntoCharges()
        {
            s.Rows("lannedor_master_docket_charges", new { dockno = "DK71", edd = "", billedat = "", staxregno = "", stax_paidby = "", codamt = "", FOVCalculated = 12.5 });
            s.Rows("lannedor_master_docket", new { dockno = "DK71", docksf = "A", edd = "01/01/2024", billedat = "DEL", staxregno = "X", stax_paidby = "X", codamt = 1.0, DOCTYP = "OLD", risktype = "C" },
                new { dockno = "DK71", docksf = ".", edd = "09/04/2024", billedat = "BLR", staxregno = "ST55", stax_paidby = "P", codamt = 150.75, DOCTYP = "DKT", risktype = "O" });
            var c = s.Operation.GetFinEditStep4("DK71").Single();
            Assert.Equal(new[] { "09/04/2024", "BLR", "ST55", "P", "150.75" }, new[] { c.edd, c.billedat, c.staxregno, c.stax_paidby, c.codamt });
            Assert.Equal(12.5m, c.FOVCalculated);
            var d = s.Operation.Get_master_docket("DK71").Single();
            Assert.Equal("DKT O", d.DOCTYP + " " + d.risktype);
            Assert.Contains("ISNULL(KKCess,0) as KKCAmount,* FROM lannedor_master_docket_charges WHERE dockno='DK71'", s.Journal());
            Assert.Contains("stax_paidby,codamt FROM lannedor_master_docket WHERE dockno='DK71' AND docksf='.'", s.Journal());
        }

        [Fact]
        public void O33_THCEditDetailIsReadFromTheSummaryNotItsContractTypeName()
        {
            s.Rows("lannedor_THC_SUMMARY",
                new { THCNO = "THC55", pcamt = 9000.0, ADVAMT = 2500.0, CONTTYP = "02", CONTTYP_Name = "02 : Market", Financial_Edit = "Y" },
                new { THCNO = "THC56", pcamt = 7000.0, ADVAMT = 0.0, CONTTYP = "01", CONTTYP_Name = "01 : Own", Financial_Edit = "" });
            s.Rows("Lannedor_Master_General", new { CodeType = "VCTYP", CodeId = "02", CodeDesc = "Market" });
            var d = s.Operation.GetTHCEditDetail("THC55").Single();
            Assert.Equal(new[] { "9000", "2500", "02 : Market", "Y" }, new[] { d.pcamt, d.ADVAMT, d.CONTTYP_Name, d.Financial_Edit });
            Assert.Contains("from Lannedor_Master_General where CodeType='VCTYP' and CodeID=CONTTYP),'') from lannedor_THC_SUMMARY where thcno='THC55'", s.Journal());
        }

        [Fact]
        public void O33_SummaryUpdatesTakeTheirValuesAsParameters()
        {
            Assert.Equal("SUCESS", s.Operation.UpdateTHCSUMMARY(9000m, 2500m, "BLR", "DEL", "Y", "THC55"));
            s.Operation.UpdateFINDET("pcamt=9000", "THC55");
            string journal = s.Journal();
            Assert.Contains("UPDATE dbo.lannedor_THC_SUMMARY SET pcamt=@Contamt,ADVAMT=@Advamt,fincmplbr=@Advamtpdat, BalAmtBRCD=@Balamtpdat,FinStatus=(CASE WHEN @Advamt > 0 THEN 'GE' ELSE 'AD' END),Financial_Edit=@HidEditedFiled WHERE thcno=@THCNo"
                + " -- @Contamt=9000, @Advamt=2500, @Advamtpdat='BLR', @Balamtpdat='DEL', @HidEditedFiled='Y', @THCNo='THC55'", journal);
            Assert.Contains("UPDATE dbo.Lannedor_THC_PDC_FIN_DET SET pcamt=9000 WHERE DocNo=@THCNo -- @THCNo='THC55'", journal);
        }

        [Fact]
        public void O33_StandardContractAmountOfRouteElseZero()
        {
            s.Rows("lannedor_rutmas", new { rutcd = "R9", STDAMT = 4500.5 });
            Assert.Equal("4500.5", s.Operation.StandardContractAmount("R9"));
            Assert.Equal("0.00", s.Operation.StandardContractAmount("R8"));
            Assert.Contains("select top 1 STDAMT=isnull(std_contamt,0.00) from lannedor_rutmas With(NOLOCK) where rutcd='R9'", s.Journal());
        }

        [Theory]
        [InlineData("A", "900", "900")]
        [InlineData("XX8", "900", "900")]
        [InlineData("M", "900", "500")]
        [InlineData("M", "300", "300")]
        public void O34_PRSArrivalCapsLoadingChargeUnlessUnloadByA(string unloadBy, string charge, string sent)
        {
            s.Rows("USP_UpdatePDC_Details", new { Status = "OK" });
            var m = new PRSArrivalsViewModel { PAVM = new PRSArrivalsDetailViewModel { PDCNO = "PDC4", RateType = "K", UnloadBy = unloadBy, LoadingCharge = charge, MaxLimit = "500", Rate = "2.5", ArrivalDT = "05 Mar 2024", VendorCode_new = "V3", VendorName_new = "Vee" } };
            Assert.Equal("OK", s.Operation.UpdatePRSArrival("<r/>", m, "U7").Tables[0].Rows[0]["Status"]);
            Assert.Contains("exec USP_UpdatePDC_Details '<r/>','PDC4','K','" + unloadBy + "','" + sent + "','2.5','05 Mar 2024','U7','V3','Vee'", s.Journal());
        }
        [Fact]
        public void O35_POGRNGenerationSendsFilterWithFormattedDates()
        {
            s.Rows("USP_DOCUMENT_FOR_GRN_GENERATION", new { ICode = "IC1", IteamName = "IC1:Tyre" }, new { ICode = "IC2", IteamName = "IC2:Tube" });
            var f = new FuelBillEntyQuery { FromDate = new DateTime(2024, 3, 5), ToDate = new DateTime(2024, 4, 6), RegionCode = "RG", LocationCode = "LC", VehicleNo = "VN", VendorCode = "VC", MatCat = "MC" };
            Assert.Equal(new[] { "IC1:Tyre", "IC2:Tube" }, s.Operation.GetPOGRNGeneration(f, "CO1").Select(x => x.IteamName));
            Assert.Contains("EXEC USP_DOCUMENT_FOR_GRN_GENERATION '05 Mar 2024','06 Apr 2024','RG','LC','VN','','VC','MC','CO1','PO'", s.Journal());
        }

        [Fact]
        public void O36_GRNReAssignIsSavedThenRun()
        {
            s.Rows("Usp_Insert_GRNGenerationReAssign", new { GRNNo = "GRN5" });
            Assert.Equal("GRN5", s.Operation.InsertGRNGenerationReAssign("<g/>", "BR5", "U8", "2024", "SK1").Rows[0][0]);
            Assert.Contains("exec Usp_Insert_GRNGenerationReAssign '<g/>','BR5','U8','2024','SK1'", s.Journal());
            Assert.Contains("@ServiceName='InsertGRNGenerationReAssign'", s.Journal());
        }

        [Fact]
        public void O37_POAdvancePaymentSendsAmounts()
        {
            s.Rows("sp_Insert_PurchseOrderDetail_For_Advance_Payment", new { VoucherNo = "VR3" });
            var dt = s.Operation.sp_Insert_PurchseOrderDetail_For_Advance_Payment("PO9", 1000.5m, 200m, 800.5m, 150m, 50m, "05 Mar 2024", "B", "CHQ1", "BL1", "CL1", "U6", "2024", "<c/>");
            Assert.Equal("VR3", dt.Rows[0][0]);
            Assert.Contains("exec sp_Insert_PurchseOrderDetail_For_Advance_Payment 'PO9','1000.5','200','800.5','150','50','05 Mar 2024','B','CHQ1','BL1','CL1','U6','2024','<c/>'", s.Journal());
        }

        [Fact]
        public void O38_PDCRatePerGram()
        {
            s.Rows("USP_GetPDCRatePerGram", new { Rate = 0.75 });
            Assert.Equal(0.75, s.Operation.GetPDCRatePerGram("BR4", "VT1", "U5", "P1").Rows[0]["Rate"]);
            Assert.Contains("EXEC USP_GetPDCRatePerGram  'BR4','VT1','U5','P1'", s.Journal());
        }

        [Fact]
        public void O39_SubmitPRQ()
        {
            s.Rows("USP_QUICK_DOCKET_ENTRY_NewPortal", new { DockNo = "QD1" });
            Assert.Equal("QD1", s.Operation.SubmitPRQ("<q/>", "2024", "U4", "C2", "BR3", "Q").Rows[0][0]);
            Assert.Contains("exec USP_QUICK_DOCKET_ENTRY_NewPortal '<q/>','2024','U4','C2','BR3','Q'", s.Journal());
            Assert.Contains("@ServiceName='SubmitPRQ'", s.Journal());
        }

        [Fact]
        public void O40_SubmitPRQRequestGivesFirstResultSet()
        {
            s.Rows("Usp_Submit_Pickup_Request_FromPortal", new object[] { new { PRQNo = "PR1" } }, new object[] { new { PRQNo = "X" } });
            Assert.Equal("PR1", s.Operation.SubmitPRQRequest("<p/>", "BR2", "U3", "2024", "M").Rows[0][0]);
            Assert.Contains("EXEC Usp_Submit_Pickup_Request_FromPortal '<p/>','BR2','U3','2024','M'", s.Journal());
        }

        [Fact]
        public void O41_DebitNoteDoublesQuotesOfXml()
        {
            s.Rows("usp_OBLELIN_CRDR_Insert", new { DocNo = "DN9" });
            Assert.Equal("DN9", s.Operation.InsertDebitNoteDetails("<m a='1'/>", "<d/>", "<g b='2'/>"));
            Assert.Contains("exec usp_OBLELIN_CRDR_Insert '<m a=''1''/>','<d/>','<g b=''2''/>'", s.Journal());
        }

        [Fact]
        public void O42_DocketsForHOVerification()
        {
            s.Rows("USP_GetCustomerWiseDocketForVerification", new { DOCKNO = "D1", party_name = "Acme" }, new { DOCKNO = "D2", party_name = "Bolt" });
            var list = s.Operation.GetDocketForHOVerification(new BillingFilterViewModel { FromDate = new DateTime(2024, 3, 5), ToDate = new DateTime(2024, 4, 6), BillingParty = "CP1" });
            Assert.Equal(new[] { "D1 Acme", "D2 Bolt" }, list.Select(d => d.DOCKNO + " " + d.party_name));
            Assert.Contains("EXEC USP_GetCustomerWiseDocketForVerification '05 Mar 2024','06 Apr 2024','CP1'", s.Journal());
        }

        [Fact]
        public void O43_InternalMovement()
        {
            s.Rows("Usp_Internal_Movement_Insert", new { MoveNo = "IM2" });
            Assert.Equal("IM2", s.Operation.Internal_Movement_Insert("<x/>", "BR1", "U2", "2024", "C1").Rows[0][0]);
            Assert.Contains("exec Usp_Internal_Movement_Insert '<x/>','BR1','U2','2024','C1'", s.Journal());
            Assert.Contains("@ServiceName='Internal_Movement'", s.Journal());
        }

        [Fact]
        public void O44_HoldDocketSeriesGivesEveryResultSet()
        {
            s.Rows("Usp_Submit_Hold_Docket_Series_FromPortal", new object[] { new { PRQNo = "PR7" } }, new object[] { new { DockNo = "HD7" } });
            var ds = s.Operation.SubmitHoldDocketSeries("<p/>", "<d/>", "BR6", "U9", "2024", "C3", "H");
            Assert.Equal("PR7 HD7", ds.Tables[0].Rows[0][0] + " " + ds.Tables[1].Rows[0][0]);
            Assert.Contains("EXEC Usp_Submit_Hold_Docket_Series_FromPortal '<p/>','<d/>','BR6','U9','2024','C3','H'", s.Journal());
        }

        [Fact]
        public void O46_EDocketApprovedListAndApproval()
        {
            s.Rows("USP_EDocketApprovedList", new { DOCKNO = "DK5", IsApproved = true });
            s.Rows("USP_Update_EDocketApproved", new { Msg = "Approved" });
            var wmd = new LanneDor_Master_Docket_List { FromDate = "2024-03-05", ToDate = "2024-04-06", DOCKNO = "DK5", PARTY_CODE = "CP2" };
            Assert.True(s.Operation.GetEDocketApprovedList(wmd, "LOC1", "U1").Single().IsApproved);
            Assert.Equal("Approved", s.Operation.EDocketApprovedNO("DK5", "U1", "R", "bad"));
            Assert.Contains("exec USP_EDocketApprovedList '05 Mar 2024','06 Apr 2024','DK5','CP2','LOC1','U1'", s.Journal());
            Assert.Contains("exec USP_Update_EDocketApproved 'DK5','U1','bad','R'", s.Journal());
        }

        [Fact]
        public void O47_EDocketStatusList()
        {
            s.Rows("USP_GetEDocketStatusList", new { DOCKNO = "DK6", Status = "Done" });
            Assert.Equal("Done", s.Operation.GetEDocketCompletionListDT("05 Mar 2024", "06 Apr 2024", "DK6", "CP3", "LOC2", "C4").Rows[0]["Status"]);
            Assert.Contains("exec [USP_GetEDocketStatusList] '05 Mar 2024','06 Apr 2024','DK6','CP3','LOC2','C4'", s.Journal());
        }

        [Fact]
        public void O48_EDocketViewList()
        {
            s.Rows("USP_EDocketViewPrintList", new { DOCKNO = "DK8", Consinee = "Zed" });
            var wmd = new LanneDor_Master_Docket_List { FromDate = "2024-03-05", ToDate = "2024-04-06", DOCKNO = "DK8" };
            Assert.Equal("Zed", s.Operation.EDocketViewList(wmd, "LOC3").Single().Consinee);
            Assert.Contains("exec USP_EDocketViewPrintList '05 Mar 2024','06 Apr 2024','DK8'", s.Journal());
        }
    }
}
