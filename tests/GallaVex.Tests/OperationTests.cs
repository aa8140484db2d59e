/*
 * Tests more of s.Operation: manifest and loading sheet generation, DRS and THC calls, contract
 * freight and minimum freight, FOV charge, service tax, holidays and pro rata charges. Most tests
 * seed result rows through s.Rows, then check the mapped return value and the exact statements and
 * parameter values in s.Journal(). Several cases call with no matching row seeded to check the
 * default the method falls back on: "00:00:00", 0, "" or null flags. GetProRataCharge is checked
 * with numbers alone. The static helpers Keys and Freight build fresh contract keys and the
 * freight XML that the contract procedure answers with.
 */
using System;
using System.Linq;
using GallaVex.Models;
using OBLELIN.ViewModels;
using Xunit;

namespace GallaVex.Tests
{
    [Collection("services")]
    public class OperationTests
    {
        /// <summary>
        /// This is the fixture shared through the "services" collection. Rows and Journal change
        /// and read its state, and Reset in the constructor runs before every test.
        /// </summary>
        readonly Services s;

        public OperationTests(Services services)
        {
            s = services;
            s.Reset();
        }

        [Fact]
        public void O1_MFGenerationRunsLoadingSheetOrManifestProcedure()
        {
            s.Rows("usp_LoadingSheet_Generate", new { LSNo = "LS0041" });
            s.Rows("usp_Manifest_Generate_NewPortal", new { MFNo = "MF0077" });
            // With type "LS", the loading sheet procedure runs. The header XML " <H/> " is
            // journaled trimmed as '<H/>'. The null xml argument and "C01" do not appear, because
            // this procedure takes neither.
            Assert.Equal("LS0041", s.Operation.MFGeneration("BLR", "05 Mar 2024", " <H/> ", "<T/>", "<W/>", null, "2024", "LS", "C01").Rows[0]["LSNo"]);
            // With type "MF", the manifest procedure runs with two extra parameters: the trimmed
            // '<I/>' as @xmlTCTRNIM and the company code.
            Assert.Equal("MF0077", s.Operation.MFGeneration("PNQ", "06 Mar 2024", "<H/>", "<T/>", "<W/>", "<I/> ", "2025", "MF", "C01").Rows[0]["MFNo"]);
            string j = s.Journal();
            Assert.Contains("exec usp_LoadingSheet_Generate @BaseLocationCode,@LsDate,@xmlTCHDR,@xmlTCTRN,@xmlWTDS,@BaseFinYear"
                + " -- @BaseLocationCode='BLR', @LsDate='05 Mar 2024', @xmlTCHDR='<H/>', @xmlTCTRN='<T/>', @xmlWTDS='<W/>', @BaseFinYear='2024'", j);
            Assert.Contains("exec usp_Manifest_Generate_NewPortal @BaseLocationCode,@LsDate,@xmlTCHDR,@xmlTCTRN,@xmlWTDS,@xmlTCTRNIM,@BaseFinYear,@BaseCompanyCode"
                + " -- @BaseLocationCode='PNQ', @LsDate='06 Mar 2024', @xmlTCHDR='<H/>', @xmlTCTRN='<T/>', @xmlWTDS='<W/>', @xmlTCTRNIM='<I/>', @BaseFinYear='2025', @BaseCompanyCode='C01'", j);
            // The loading-sheet request is also journaled as a doubly-quoted @Request under the
            // service name 'MFGenerationLS'.
            Assert.Contains("@Request='exec usp_LoadingSheet_Generate @BaseLocationCode,@LsDate,@xmlTCHDR,@xmlTCTRN,@xmlWTDS,@BaseFinYear"
                + " -- @BaseLocationCode=''BLR'', @LsDate=''05 Mar 2024'', @xmlTCHDR=''<H/>'', @xmlTCTRN=''<T/>'', @xmlWTDS=''<W/>'', @BaseFinYear=''2024''', @ServiceName='MFGenerationLS'", j);
        }

        [Fact]
        public void O1_DocketListTakesTheFilterAsParameters()
        {
            s.Rows("usp_DocketList_For_MF_Generation_ver4", new { DOCKNO = "D1001" }, new { DOCKNO = "D1002" });
            // The empty docket list is still sent, as @DocketList=''. Three literal '' arguments
            // and a literal 'N' sit between the parameters of the procedure call.
            Assert.Equal(2, s.Operation.DocketListForMFGeneration("BLR", "DEL", "1", "01 Mar 2024", "05 Mar 2024", "DEL,BOM", "", "05 Mar 2024", "C", "W").Count);
            Assert.Contains("exec usp_DocketList_For_MF_Generation_ver4 @BaseLocationCode,@NextStop,@TransferMode,@DateFrom,@DateTo,@DestinationList,'','','',@DocketList,@MFDate,'N',@LoadingBy,@RateType"
                + " -- @BaseLocationCode='BLR', @NextStop='DEL', @TransferMode='1', @DateFrom='01 Mar 2024', @DateTo='05 Mar 2024', @DestinationList='DEL,BOM', @DocketList='', @MFDate='05 Mar 2024', @LoadingBy='C', @RateType='W'", s.Journal());
        }

        [Fact]
        public void O2_InsertUpdateDRSIsTrueOnlyWhenProcedureAnswersOne()
        {
            // A Result of 1 makes InsertUpdateDRS return true.
            s.Rows("usp_XML_DRS_Update", new { Result = 1 });
            Assert.True(s.Operation.InsertUpdateDRS("E042", "<DRS><D>7</D><R>Customer's shop shut</R></DRS>"));
            // Seeding Result 0 for the same procedure must make the next call return false.
            s.Rows("usp_XML_DRS_Update", new { Result = 0 });
            Assert.False(s.Operation.InsertUpdateDRS("E042", "<DRS/>"));
            string j = s.Journal();
            // The apostrophe in the remark inside the XML is doubled in the journaled value.
            Assert.Contains("exec usp_XML_DRS_Update @empcd,@XML -- @empcd='E042', @XML='<DRS><D>7</D><R>Customer''s shop shut</R></DRS>'", j);
            Assert.Contains("@Request='exec usp_XML_DRS_Update @empcd,@XML -- @empcd=''E042'', @XML=''<DRS><D>7</D><R>Customer''''s shop shut</R></DRS>''', @ServiceName='InsertUpdateDRS'", j);
        }

        [Fact]
        public void O3_THCArrivalStockUpdateListPicksProcedureByType()
        {
            s.Rows("usp_Incoming_THC_Ver1", new { THCNO = "THC55" });
            s.Rows("usp_Stock_For_Update", new { DOCKNO = "D991" });
            // Type "1" selects usp_Incoming_THC_Ver1 and type "2" selects usp_Stock_For_Update.
            // Each one's seeded key column is read back.
            Assert.Equal("THC55", s.Operation.THCArrivalStockUpdateList("PNQ", "01 Mar 2024", "09 Mar 2024", "THC55", "BOM", "MH12AB1234", "D991", "1", "Road").Rows[0]["THCNO"]);
            Assert.Equal("D991", s.Operation.THCArrivalStockUpdateList("PNQ", "01 Mar 2024", "09 Mar 2024", "THC55", "BOM", "MH12AB1234", "D991", "2", "Road").Rows[0]["DOCKNO"]);
            string j = s.Journal();
            Assert.Contains("exec usp_Incoming_THC_Ver1 @incomingat,@fromdt,@todt,@thcno,@departedfrom,@vehno,@Dockno,@TransportMode"
                + " -- @incomingat='PNQ', @fromdt='01 Mar 2024', @todt='09 Mar 2024', @thcno='THC55', @departedfrom='BOM', @vehno='MH12AB1234', @Dockno='D991', @TransportMode='Road'", j);
            // The stock procedure takes the same values in a different order and leaves out the
            // transport mode.
            Assert.Contains("exec usp_Stock_For_Update @incomingat,@thcno,@departedfrom,@Dockno,@vehno,@fromdt,@todt"
                + " -- @incomingat='PNQ', @thcno='THC55', @departedfrom='BOM', @Dockno='D991', @vehno='MH12AB1234', @fromdt='01 Mar 2024', @todt='09 Mar 2024'", j);
        }

        [Fact]
        public void O4_DocketListForPRSDRSFillsAllForEmptyFilters()
        {
            s.Rows("LanneDor_Docketlist_for_PRSDRS_Generation_NewPortal", new { DOCKNO = "D1" }, new { DOCKNO = "D2" });
            // PAYBAS is empty, and BUSTYPE and BookedByType are left unset. All three are sent as
            // 'All', while BOOKED_BY, LoadingBy and ChargeType go as ''.
            var gc = new GCFilter { FromDate = new DateTime(2024, 3, 1), ToDate = new DateTime(2024, 3, 9), DATETYPE = "BD", TRNMOD = "2", PAYBAS = "", DOCTYP = "PRS", GCNO = "D1,D2" };
            Assert.Equal(2, s.Operation.GetDocketListfromPRSDRS(gc, "PNQ").Count);
            Assert.Contains("exec [LanneDor_Docketlist_for_PRSDRS_Generation_NewPortal] @FDate,@TDate,@DATETYPE,@PAYBAS,@TRNMOD,@BUSTYPE,@BookedByType,@DOCTYP,@Location,@GCNO,@BOOKED_BY,@LoadingBy,@ChargeType"
                + " -- @FDate='01 Mar 2024', @TDate='09 Mar 2024', @DATETYPE='BD', @PAYBAS='All', @TRNMOD='2', @BUSTYPE='All', @BookedByType='All', @DOCTYP='PRS', @Location='PNQ', @GCNO='D1,D2', @BOOKED_BY='', @LoadingBy='', @ChargeType=''", s.Journal());
        }

        [Fact]
        public void O4_FlightTimeAndStandardContractDefaultWhenNotFound()
        {
            s.Rows("lannedor_Master_Flight_Schedule_Det", new { TM = "14:30:00", Flightcode = "FC0102", Airportcode = "BOM" });
            s.Rows("lannedor_rutmas", new { STDAMT = 4500.5, rutcd = "R1" });
            Assert.Equal("14:30:00", s.Operation.GetFlightSchTime("FC0102", "BOM"));
            // No schedule row matches airport DEL, so the time defaults to "00:00:00".
            Assert.Equal("00:00:00", s.Operation.GetFlightSchTime("FC0102", "DEL"));
            Assert.Equal(4500.5m, s.Operation.GetStandardContract("R1"));
            // Route R2 has no row, so the standard contract is 0m. R1 returns its STDAMT as the
            // decimal 4500.5m.
            Assert.Equal(0m, s.Operation.GetStandardContract("R2"));
            string j = s.Journal();
            Assert.Contains("FROM lannedor_Master_Flight_Schedule_Det WHERE Flightcode=@Flight and Airportcode=@Airport -- @Flight='FC0102', @Airport='DEL'", j);
            Assert.Contains("from lannedor_rutmas With(NOLOCK) where rutcd= @RouteCode -- @RouteCode='R2'", j);
        }

        [Fact]
        public void O5_DestinationLocationsMapLocations()
        {
            s.Rows("USP_Get_GCDestination", new { LocCode = "PNQ", LocName = "Pune" }, new { LocCode = "PTN", LocName = "Patna" });
            var list = s.Operation.GetDestinationLocations("P");
            Assert.Equal(new[] { "PNQ:Pune", "PTN:Patna" }, list.Select(l => l.LocCode + ":" + l.LocName));
            // The prefix "P" is passed as a parameter, and each seeded row maps to a location with
            // LocCode and LocName.
            Assert.Contains("exec [USP_Get_GCDestination] @Prefix -- @Prefix='P'", s.Journal());
        }

        [Fact]
        public void O5_ServerDateIsTheServersAnswer()
        {
            s.Rows("date", new { date = "13/12/2026" });
            // The server date string is returned as the query answers it. The journaled SQL
            // formats GETDATE() with CONVERT style 103, day/month/year.
            Assert.Equal("13/12/2026", s.Operation.GetServerDate());
            Assert.Contains("SELECT TOP 1 date=CONVERT(VARCHAR,GETDATE(),103)", s.Journal());
        }

        static ContractKeys Keys()
        {
            return new ContractKeys { ContractID = "CT77", TransMode = "2", FlagProceed = "NT" };
        }

        /// <summary>
        /// Builds the strXMLOutPut answer of USP_GET_CONTRACT_FREIGHT. Only the freight charge and
        /// rate type vary. The charge is joined in as text, so 1500 becomes "1500" and 0 becomes
        /// "0".
        /// </summary>
        static string Freight(double charge, string rateType)
        {
            return "<root><FreightCharge>" + charge + "</FreightCharge><FreightRate>12.5</FreightRate><RateType>" + rateType +
                "</RateType><TRDays>3</TRDays><InvoiceRateApplay>Y</InvoiceRateApplay><InvoiceRate>0.5</InvoiceRate></root>";
        }

        [Fact]
        public void O6_ContractLocationFreightReadsFreightAndMinimumFreight()
        {
            s.Rows("USP_GET_CONTRACT_FREIGHT", new { strXMLOutPut = Freight(1500, "F") });
            s.Rows("USP_GET_MINIMUM_FREIGHT", new { minfreighttype = "F", minfreightbas = "W", minfreightbasrate = 40.0, minfreightrate = 7.5, freightratelowerlimit = 2.0,
                freightrateupperlimit = 9.0, minsubtotal = 300.0, subtotallowerlimit = 100.0, subtotalupperlimit = 900.0, flag_freight = "Y", flag_subtotal = "N" });
            var k = s.Operation.ExecuteContractLocationFreight(Keys());
            // With charge 1500 and rate type "F", FlagProrata is "Y". Because both freight and
            // minimum freight succeed, FlagProceed keeps the "NT" passed in Keys.
            Assert.Equal(new object[] { 1500.0, 12.5, "F", 3, "Y", 0.5, "Y", "NT" }, new object[] { k.FreightCharge, k.FreightRate, k.RateType, k.TRDays, k.InvoiceRateApplay, k.InvoiceRate, k.FlagProrata, k.FlagProceed });
            Assert.Equal(new object[] { "F", "W", 40.0, 7.5, 2.0, 9.0, 300.0, 100.0, 900.0, "Y", "N" }, new object[] { k.MinFreightType, k.MinFreightBase, k.MinFreightBaseRate,
                k.MinFreightRate, k.FreightRateLowerLimit, k.FreightRateUpperLimit, k.MinSubTotal, k.SubTotalLowerLimit, k.SubTotalUpperLimit, k.FlagFreight, k.FlagSutotal });
            string j = s.Journal();
            // The criteria go as serialized ContractKeys XML, starting with an XML declaration.
            // The minimum-freight call inlines contract id and mode as literals instead of
            // parameters.
            Assert.Contains("EXEC USP_GET_CONTRACT_FREIGHT @strXMLCriteria='<?xml version=\"1.0\"?><ContractKeys", j);
            Assert.Contains("<ContractID>CT77</ContractID><TransMode>2</TransMode>", j);
            Assert.Contains("EXEC USP_GET_MINIMUM_FREIGHT @contractid='CT77', @transmode='2'", j);
        }

        [Fact]
        public void O6_ContractLocationFreightFlags()
        {
            s.Rows("USP_GET_CONTRACT_FREIGHT", new { strXMLOutPut = Freight(900, "W") });
            // With charge 900 and rate type "W", FlagProrata is "N".
            Assert.Equal("N", s.Operation.ExecuteContractLocationFreight(Keys()).FlagProrata);
            s.Rows("USP_GET_CONTRACT_FREIGHT", new { strXMLOutPut = Freight(0, "W") });
            // A freight charge of 0 turns FlagProceed "NT" into "NIL_CNT_LOC_FRT".
            Assert.Equal("NIL_CNT_LOC_FRT", s.Operation.ExecuteContractLocationFreight(Keys()).FlagProceed);
            var k = Keys();
            k.FlagProceed = "Y";
            // With FlagProceed "Y" passed in, the same zero-charge answer leaves it as "Y".
            Assert.Equal("Y", s.Operation.ExecuteContractLocationFreight(k).FlagProceed);
            // The answer XML has no FreightCharge, RateType or other fields. The method reports
            // this as "EXC_CNT_LOC_FRT".
            s.Rows("USP_GET_CONTRACT_FREIGHT", new { strXMLOutPut = "<root><FreightRate>1</FreightRate></root>" });
            Assert.Equal("EXC_CNT_LOC_FRT", s.Operation.ExecuteContractLocationFreight(Keys()).FlagProceed);
        }

        [Fact]
        public void O6_MinimumFreightFailureReachesFlagProceed()
        {
            s.Rows("USP_GET_CONTRACT_FREIGHT", new { strXMLOutPut = Freight(900, "W") });
            // Only minfreighttype is seeded, so reading the other minimum-freight columns fails.
            // That failure is caught and shows up in FlagProceed and Description, not as a thrown
            // exception.
            s.Rows("USP_GET_MINIMUM_FREIGHT", new { minfreighttype = "F" });
            var k = s.Operation.ExecuteContractLocationFreight(Keys());
            Assert.Equal("EXC_MIN_FRT", k.FlagProceed);
            // The expected prefix keeps the spelling "Exeption" as the code writes it.
            Assert.StartsWith("Exeption in ExecuteContractMinimumFreight", k.Description);
        }

        [Fact]
        public void O6_FOVChargeFromMatrixOrDefaults()
        {
            // An active DKT charge row that matches rule "C" and base code CUST1 sets FlagFOV to
            // "Y".
            s.Rows("lannedor_master_charge", new { activeflag = "Y", chargecode = "SCHG11", basedon = "C", basecode = "CUST1", chargetype = "DKT" });
            s.Rows("lannedor_custcontract_fovmatrix", new { fovrate = 0.5, ratetype = "%", fovcharge = 25.0, contractid = "CT77", risktype = "O" });
            var f = s.Operation.GetFOVCharge(new FOVCharge { ChargeRule = "C", BaseCode = "CUST1", ContractID = "CT77", RiskType = "O", DeclareValue = "5000" });
            // The matrix gives rate 0.5 as a "%" type. The journaled SQL computes
            // fovrate*@DeclareValue/100, which is 0.5 × 5000 / 100 = 25, equal to the seeded
            // fovcharge.
            Assert.Equal(new object[] { "Y", 0.5, 25.0, "%" }, new object[] { f.FlagFOV, f.FOVRate, f.FOVCharged, f.FOVRateType });
            Assert.Contains("AND basedon=@ChargeRule AND basecode=@BaseCode AND activeflag='Y' AND chargetype='DKT' -- @ChargeRule='C', @BaseCode='CUST1'", s.Journal());
            Assert.Contains("fovrate*@DeclareValue/100 ", s.Journal());
            Assert.Contains("WHERE contractid=@ContractID AND risktype=@RiskType AND @DeclareValue BETWEEN slabfrom AND slabto -- @DeclareValue='5000', @ContractID='CT77', @RiskType='O'", s.Journal());
            f = s.Operation.GetFOVCharge(new FOVCharge { ChargeRule = "C", BaseCode = "CUST2", ContractID = "CT78", RiskType = "O", DeclareValue = "5000" });
            // For CUST2 and CT78 no charge or matrix row matches. The defaults are a null FlagFOV,
            // rate and charge 0.0, and rate type "F".
            Assert.Equal(new object[] { null, 0.0, 0.0, "F" }, new object[] { f.FlagFOV, f.FOVRate, f.FOVCharged, f.FOVRateType });
        }

        /// <summary>
        /// Row 1: rate 14 less 25% rebate is 10.5, exceed is 750 (75% of 1000), tax is 10.5% of
        /// 1000 = 105, SB and KK cess are 0.5% of 750 = 3.75, and edu cess is 2% of 105 = 2.1. Row
        /// 2: class "9" has no rebate, so 140 tax, 5 cess on 1000, and 2.8. Row 3: payer "C" keeps
        /// the rate and exceed, but all amounts are 0.
        /// </summary>
        [Theory]
        [InlineData("1", "T", 10.5, 750.0, 105.0, 3.75, 2.1)]
        [InlineData("9", "T", 14.0, 0.0, 140.0, 5.0, 2.8)]
        [InlineData("1", "C", 10.5, 750.0, 0.0, 0.0, 0.0)]
        public void O6_ServiceTaxRebateAndPayer(string serviceType, string payer, double rate, double exceed, double tax, double sbc, double edu)
        {
            s.Rows("lannedor_chargemst", new { servicetaxrate = 14.0, educessrate = 2.0, heducessrate = 1.0, SbcRate = 0.5, KKCRate = 0.5 });
            s.Rows("lannedor_taxrebate", new { stax_rebate_per = 25.0, exceed_amt = 750.0, service_class = "1", trans_type = "2" });
            var d = s.Operation.GetServiceTax(new DocketServiceTax { Date = new DateTime(2024, 3, 5), ServiceType = serviceType, TransMode = "2", StaxPayer = payer, SubTotal = 1000 });
            // HEduCess is expected at half the edu cess, which is the 1% higher-education rate
            // against the 2% edu cess rate on the same tax.
            Assert.Equal(new[] { 14.0, rate, exceed, tax, sbc, sbc, edu, edu / 2 }, new[] { d.StdSTaxRate, d.STaxRate, d.ExceedAmount, d.ServiceTax, d.SBCess, d.KKCAmount, d.EduCess, d.HEduCess });
            Assert.Contains("WHERE @Date BETWEEN startdate AND enddate -- @Date='05 Mar 2024'", s.Journal());
            Assert.Contains("WHERE service_class=@ServiceType AND trans_type=@TransMode AND (@Date BETWEEN startdate AND enddate) -- @ServiceType='" + serviceType + "', @TransMode='2', @Date='05 Mar 2024'", s.Journal());
        }

        [Fact]
        public void O6_BACodeOfTheDocketSeriesElseEmpty()
        {
            // With no DCR register row, the BA code is the empty string.
            Assert.Equal("", s.Operation.GetBACode("1000123"));
            s.Rows("vw_DCR_Register", new { assignto = "BA07" });
            Assert.Equal("BA07", s.Operation.GetBACode("1000123"));
            // A series matches only when the docket lies between the series bounds and its trimmed
            // length equals the length of DOC_SR_FROM.
            Assert.Contains("WHERE @dockno BETWEEN DOC_SR_FROM AND DOC_SR_TO AND LEN(RTRIM(LTRIM(@dockno))) = LEN(DOC_SR_FROM) -- @dockno='1000123'", s.Journal());
        }

        [Fact]
        public void O6_ProRataChargeOnlyForWeightOverCapacity()
        {
            // When the second argument is above the third, the charge scales by the excess: 1000 ×
            // (12 − 10) / 10 = 200.
            Assert.Equal(200.0, s.Operation.GetProRataCharge(1000, 12, 10));
            Assert.Equal(0.0, s.Operation.GetProRataCharge(1000, 8, 10));
            Assert.Equal(0.0, s.Operation.GetProRataCharge(1000, 5, 0));
        }

        [Fact]
        public void O6_HolidaysDateWiseAndDayWise()
        {
            // Both Saturday and Sunday are day-wise holidays for every location.
            s.Rows("lannedor_master_holiday_daywise", new { cnt = 1, day_name = "SATURDAY" }, new { cnt = 1, day_name = "SUNDAY" });
            // The Saturday start is a holiday, and so is the Sunday after it, so the EDD moves two
            // days to the Monday. The Friday start on the next line is unchanged.
            Assert.Equal(new DateTime(2024, 3, 11), s.Operation.AddHolidaysToEDD(new DateTime(2024, 3, 9), "PNQ", false));
            Assert.Equal(new DateTime(2024, 3, 8), s.Operation.AddHolidaysToEDD(new DateTime(2024, 3, 8), "PNQ", false));
            Assert.Contains("WHERE day_name=@DayOfWeek AND (hday_loc='ALL' OR PATINDEX('%' + @loccode + '%',hday_loc)>0) -- @DayOfWeek='SUNDAY', @loccode='PNQ'", s.Journal());
            // No date-wise holiday row is seeded yet, so this date is not a holiday. Seeding a row
            // with cnt 1 then makes it one.
            Assert.False(s.Operation.IsDateHoliday(new DateTime(2024, 3, 6), "PNQ"));
            s.Rows("lannedor_master_holiday_datewise", new { cnt = 1 });
            Assert.True(s.Operation.IsDateHoliday(new DateTime(2024, 3, 6), "PNQ"));
            // Month, day and year are passed as separate numeric parameters, and the location
            // matches 'ALL' or any hday_loc that contains it.
            Assert.Contains("WHERE MONTH(hday_date)=@Month AND DAY(hday_date)=@Day AND YEAR(hday_date)=@Year AND (hday_loc='ALL' OR PATINDEX('%' + @loccode + '%',hday_loc)>0)"
                + " -- @Month=3, @Day=6, @Year=2024, @loccode='PNQ'", s.Journal());
        }

        [Fact]
        public void O6_ODADaysFromOutputParameter()
        {
            s.Rows("USP_GET_ODA_CHARGE", new { odacharge = 150, trdays = 3 });
            // The days come from the trdays value, 3. The seeded odacharge 150 is not what this
            // method returns.
            Assert.Equal(3, s.Operation.GetODADays("CT77", "Nashik", 42.5, 6));
            Assert.Contains("EXEC USP_GET_ODA_CHARGE @contractid='CT77', @cityname='Nashik'", s.Journal());
        }

        [Fact]
        public void O7_PincodeMatrixRate()
        {
            s.Rows("Usp_GetODAMatrixCharge", new { ODACharge = 275.0 });
            Assert.Equal(275.0, s.Operation.Get_Pincode_Matrix_Rate(12.5m, 40m).Rows[0]["ODACharge"]);
            // Both decimal arguments are journaled unquoted, as 12.5 and 40.
            Assert.Contains("exec Usp_GetODAMatrixCharge @KM_From_Location,@CHRGWT -- @KM_From_Location=12.5, @CHRGWT=40", s.Journal());
        }

        [Fact]
        public void O8_THCDepartureSavesRequestAndRunsProcedure()
        {
            var dept = new DateTime(2024, 3, 5, 14, 30, 0);
            s.Rows("usp_do_THC_Departure_NewPortal", new { Status = "Done" });
            Assert.Equal("Done", s.Operation.Usp_do_THC_Departure("THC55", dept, "14:30", "SL9", "driver's copy kept", "E042", "PNQ", "<TC/>").Rows[0]["Status"]);
            string q = "EXEC [usp_do_THC_Departure_NewPortal] @thcno,@deptdt,@depttm,@sealno,@outremark,@empcd,@brcd,@xmlTC";
            // The direct call journals the DateTime in SQL form with milliseconds, and the
            // apostrophe in the remark is doubled.
            Assert.Contains(q + " -- @thcno='THC55', @deptdt='2024-03-05 14:30:00.000', @depttm='14:30', @sealno='SL9', @outremark='driver''s copy kept', @empcd='E042', @brcd='PNQ', @xmlTC='<TC/>'", s.Journal());
            // In @Request the departure time is the DateTime's default string, joined here the
            // same way so that the expectation follows the current culture.
            Assert.Contains("@Request='" + q + " -- @thcno=''THC55'', @deptdt=''" + dept + "'', @depttm=''14:30'', @sealno=''SL9'', @outremark=''driver''''s copy kept''", s.Journal());
            Assert.Contains("@ServiceName='THC_Departure'", s.Journal());
        }

        [Fact]
        public void O9_SingleDRSListFiltersByDocketAndDRS()
        {
            // Both rows belong to DRS1. Only the docket filter tells them apart, so D1 must give
            // "AMD".
            s.Rows("vw_dockets_for_drs_updation_New", new { Delivery_Control_Loc = "AMD", dockno = "D1", dlypdcno = "DRS1" }, new { Delivery_Control_Loc = "BRD", dockno = "D2", dlypdcno = "DRS1" });
            Assert.Equal("AMD", s.Operation.GetUpdateSingleDRSList("D1", "DRS1").Single().Delivery_Control_Loc);
            Assert.Contains("WHERE dockno= @DOCKNO and dlypdcno=@DRSCode -- @DOCKNO='D1', @DRSCode='DRS1'", s.Journal());
        }

        [Fact]
        public void O10_GeneralAssetListDependsOnFabricSheet()
        {
            s.Rows("lannedor_PO_SKU_Master", new { Acccode = "Tarpaulin~SKU03502", Accdesc = "Tarpaulin", MatCat_Id = "M4", ActiveFlag = "Y" });
            // With "Y", the query keeps the SKU_ID IN list of three SKUs. The seeded M4 row is
            // read back by its Accdesc.
            Assert.Equal("Tarpaulin", s.Operation.Get_GeneralAsset("M4", "Y").Rows[0]["Accdesc"]);
            // With "N", the query keeps active rows outside a five-SKU list. M5 matches no seeded
            // row, so the table is empty.
            Assert.Equal(0, s.Operation.Get_GeneralAsset("M5", "N").Rows.Count);
            s.Operation.Get_GeneralAsset("M4", null);
            string j = s.Journal();
            Assert.Contains("WHERE MatCat_Id=@MatCat AND SKU_ID IN('SKU03502','SKU05375','SKU03504') -- @MatCat='M4'", j);
            Assert.Contains("WHERE ActiveFlag='Y' AND MatCat_Id=@MatCat AND SKU_ID NOT IN('SKU03502','SKU05375','SKU03504','SKU00857','SKU09593') -- @MatCat='M5'", j);
            Assert.Contains("WHERE MatCat_Id=@MatCat AND SKU_ID IN('SKU05375') -- @MatCat='M4'", j);
        }

        [Fact]
        public void O11_ApprovePO()
        {
            s.Rows("usp_POApprove_NewPortal", new { Message = "Approved" });
            // The comma-separated PO codes go in one parameter, and the seeded Message row comes
            // back.
            Assert.Equal("Approved", s.Operation.ApprovePO("PO1,PO2", "U7", "05 Mar 2024", "PO").Rows[0]["Message"]);
            Assert.Contains("EXEC usp_POApprove_NewPortal @POcodeList,@UserName,@approveDate,@POorWo -- @POcodeList='PO1,PO2', @UserName='U7', @approveDate='05 Mar 2024', @POorWo='PO'", s.Journal());
        }

        [Fact]
        public void O12_SKUPOUpdateLogsCallThenRunsProcedure()
        {
            s.Rows("Usp_Update_SKUPO_Edit_NewPortal", new { PONo = "PO88" });
            Assert.Equal("PO88", s.Operation.GetSKUPOUpdate("<H/>", "<D/>", "E042", "Net 30", "urgent, vendor's quote", "spec", "advance").Rows[0]["PONo"]);
            string q = "exec Usp_Update_SKUPO_Edit_NewPortal @XML1,@XML2,@EntryBy,@terms_condition,@remarks,@Specification,@PaymentTerms";
            string values = " -- @XML1='<H/>', @XML2='<D/>', @EntryBy='E042', @terms_condition='Net 30', @remarks='urgent, vendor''s quote', @Specification='spec', @PaymentTerms='advance'";
            // Before the procedure runs, the full command with its values is journaled as @String
            // in an insert tagged 'PO EDIT WITHOUT SERIALNO'. The inner apostrophes are doubled
            // once more, which is why the Replace is applied to the expected text.
            Assert.Contains("VALUES(@String,'PO EDIT WITHOUT SERIALNO','','',getdate()) -- @String='" + (q + values).Replace("'", "''") + "'", s.Journal());
            Assert.Contains(q + values, s.Journal());
        }
    }
}
