/*
 * Exercises the fleet service through a Services fixture. Each test seeds result rows under a
 * procedure, view or table name with Rows, calls one or more Fleet methods, then checks both the
 * returned data and the SQL text recorded by Journal. A journal line shows the statement, then "
 * -- " and the bound parameter values, with strings quoted and apostrophes doubled. An assertion
 * on that tail therefore shows a value went as a parameter rather than being spliced into the
 * statement. Some tests also check cache files under AppData, or the @Request and @ServiceName
 * entry logged with a procedure call.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using GallaVex.Models;
using NORBERIO.ViewModels;
using Xunit;

namespace GallaVex.Tests
{
    /// <summary>
    /// Tests in one named xUnit collection do not run in parallel. These tests depend on that
    /// because they all work on the Services object, its seeded rows, its journal and its AppData
    /// files.
    /// </summary>
    [Collection("services")]
    public class FleetTests
    {
        /// <summary>
        /// Gives access to row seeding, the journal, the AppData path helper and the Fleet service
        /// under test.
        /// </summary>
        readonly Services s;

        public FleetTests(Services services)
        {
            s = services;
            // xUnit builds a new instance of the class for each test, so Reset runs before every
            // test. Tests such as the balance-location check and the fuel brand check rely on
            // starting with nothing seeded.
            s.Reset();
        }

        /// <summary>
        /// Two codes are seeded, so Single shows that the query's CODEID filter picks only the '05'
        /// row and not every VENDTY row.
        /// </summary>
        [Fact]
        public void F1_SelectedVehicleTypeComesFromMasterGeneral()
        {
            s.Rows("lannedor_master_General", new { CodeId = "05", CodeDesc = "Own", codetype = "VENDTY" }, new { CodeId = "06", CodeDesc = "Market", codetype = "VENDTY" });
            var list = s.Fleet.GetSelectedVechical();
            Assert.Equal("Own", list.Single().CodeDesc);
            Assert.Contains("SELECT CodeId,CodeDesc FROM lannedor_master_General WHERE codetype = 'VENDTY' AND CODEID ='05'", s.Journal());
        }

        [Fact]
        public void F1_VehicleKmIsReadForTheTrimmedNumber()
        {
            s.Rows("lannedor_vehicle_hdr", new { current_KM_Read = 15230, vehno = "MH04AB1234" }, new { current_KM_Read = 880, vehno = "MH12XY9876" });
            // The vehicle number has spaces on both sides. The journal tail shows it is trimmed
            // before binding, and only the matching one of the two seeded vehicles comes back.
            var dt = s.Fleet.GetVechicalKM("  MH04AB1234 ");
            Assert.Equal("15230", dt.Rows.Cast<System.Data.DataRow>().Single()["current_KM_Read"].ToString());
            Assert.Contains("from lannedor_vehicle_hdr  where vehno=@VechicalNo -- @VechicalNo='MH04AB1234'", s.Journal());
        }

        [Fact]
        public void F1_DriverNamesWithApostrophesGoAsParameters()
        {
            // Both driver lookups get a name containing an apostrophe. The statements keep the
            // @driverName and @Search placeholders, and the quote appears doubled only in the
            // parameter tail, so it never reaches the SQL text.
            s.Rows("USP_VALID_Driver", new { Driver_Name = "Ravi D'Souza", Driver_Id = 7 });
            Assert.Equal(7, s.Fleet.GetValidDriverList("Ravi D'Souza", "MUM", "Y", "MH04AB1234").Single().Driver_Id);
            s.Fleet.Get_DriverList("D'Souza");
            string journal = s.Journal();
            Assert.Contains("exec USP_VALID_Driver @driverName,@BranCode,@Flag,@VechicalNo -- @driverName='Ravi D''Souza', @BranCode='MUM', @Flag='Y', @VechicalNo='MH04AB1234'", journal);
            // The '%' wildcards are joined to @Search inside the SQL itself, so the bound value
            // stays exactly as passed.
            Assert.Contains("Driver_Name like '%' + @Search + '%' order by Driver_Name  -- @Search='D''Souza'", journal);
        }

        [Fact]
        public void F2_TripOpenIsSavedAsRequestThenRun()
        {
            // Insert_TripOpen returns the procedure's row. The journal holds the procedure call
            // with its eight bound values, and also an @Request value holding that logged text
            // tagged @ServiceName='TripOpen'. Inside @Request every quote is doubled once more, so
            // @username='ravi' shows up as @username=''ravi''.
            s.Rows("Usp_Operationally_TripOpen_NewPortal", new { TranXaction = "Done", TripSheetNo = "TS/MUM/0042" });
            var dt = s.Fleet.Insert_TripOpen("ravi", "<Trip Veh=\"MH04AB1234\" Remark=\"driver's own\"/>", "<Drv/>", "<Chk/>", "<Adv/>", "<Fuel/>", "<Rut/>", "MUM");
            Assert.Equal("TS/MUM/0042", dt.Rows[0]["TripSheetNo"]);
            // The attached-driver insert binds its validity DateTime directly, and the journal
            // renders it in full down to milliseconds. Methods that send dates as preformatted
            // text show only day, month name and year.
            s.Fleet.Insert_Lannedor_Fleet_Drivermst_Attached(7, "Ravi D'Souza", "MH1420110012", new DateTime(2026, 3, 31), "DRV7", "Y", "ravi");
            string journal = s.Journal();
            Assert.Contains("exec Usp_Operationally_TripOpen_NewPortal @username,@XML,@XML1,@XML2,@XML3,@XML4,@XML5,@BaseLocationCode -- @username='ravi', @XML='<Trip Veh=\"MH04AB1234\" Remark=\"driver''s own\"/>', @XML1='<Drv/>',", journal);
            Assert.Contains("@Request='exec Usp_Operationally_TripOpen_NewPortal @username,@XML,@XML1,@XML2,@XML3,@XML4,@XML5,@BaseLocationCode -- @username=''ravi'',", journal);
            Assert.Contains("@Driver_Name='Ravi D''Souza', @License_No='MH1420110012', @Valdity_dt='2026-03-31 00:00:00.000'", journal);
            Assert.Contains("@ServiceName='TripOpen'", journal);
        }

        [Fact]
        public void F2_FinancialYearIsTheFunctionsAnswer()
        {
            // FineYear puts the date text straight into a call to the database function as a
            // literal and returns the single FINANCIAL_YEAR cell that comes back.
            s.Rows("FINANCIAL_YEAR", new { FINANCIAL_YEAR = "2024-2025" });
            Assert.Equal("2024-2025", s.Fleet.FineYear("15 Jul 2024"));
            Assert.Contains("SELECT DBO.FINANCIAL_YEAR('15 Jul 2024') AS FINANCIAL_YEAR", s.Journal());
        }

        /// <summary>
        /// Branch 'PTD' gets an IN list of four vendor codes and branch 'DLI' gets one. Both
        /// queries also require VENDOR_TYPE '12', so of the two seeded vendors only V0477 is
        /// returned for 'PTD'.
        /// </summary>
        [Fact]
        public void F2_FuelVendorsOfBranchPTDAreFourElseOne()
        {
            s.Rows("lannedor_VENDOR_HDR", new { VENDORNAME = "Indian Oil Pump", VENDORCODE = "V0477", VENDOR_TYPE = "12" }, new { VENDORNAME = "Tyre House", VENDORCODE = "V0900", VENDOR_TYPE = "07" });
            Assert.Equal("V0477", s.Fleet.Get_VendHDR_List("PTD").Single().VENDORCODE);
            s.Fleet.Get_VendHDR_List("DLI");
            string journal = s.Journal();
            Assert.Contains("WHERE VENDOR_TYPE='12' and VENDORCODE in ('V0489','V0678','V0615','V0477') ORDER BY VENDORNAME", journal);
            Assert.Contains("WHERE VENDOR_TYPE='12' and VENDORCODE in ('V0477') ORDER BY VENDORNAME", journal);
        }

        [Fact]
        public void F3_TripSheetForCloseIsReadFromItsView()
        {
            // DetailsFromId puts the slip number into the statement as a literal and maps the view
            // row's vehicle, driver and start-km columns. An unknown slip gives null.
            s.Rows("vw_TripSheetClose_Newportal", new { VSlipNo = "TS/0042", vehno = "MH04AB1234", DriverName = "Ravi Kumar", f_issue_startkm = "15230" }, new { VSlipNo = "TS/0043", vehno = "MH12XY9876", DriverName = "Mohan Lal" });
            var trip = s.Fleet.DetailsFromId("TS/0042");
            Assert.Equal(new[] { "MH04AB1234", "Ravi Kumar", "15230" }, new[] { trip.vehno, trip.DriverName, trip.f_issue_startkm });
            Assert.Null(s.Fleet.DetailsFromId("TS/0099"));
            Assert.Contains("SELECT * from vw_TripSheetClose_Newportal where VSlipNo='TS/0042'", s.Journal());
        }

        [Fact]
        public void F4_FuelSlipInsertCarriesAmountsAndSlipType()
        {
            // All thirteen arguments are spliced as quoted literals, decimals and the integer
            // alike; for example 45.5m becomes '45.5' and 2 becomes '2'. No parameter tail
            // follows, so nothing here is bound.
            s.Rows("USP_FLEET_INSERT_FUELSLIP_DETAILS", new { Status = "Saved", SRNO = 31 });
            var dt = s.Fleet.USP_FLEET_INSERT_FUELSLIP_DETAILS("TS/0042", "FS-7781", "V0489", 45.5m, 96.2m, 4377.1m, "ravi", "MUM", "MH04AB1234", 2, "C001", "2024-2025", "24");
            Assert.Equal("31", dt.Rows[0]["SRNO"].ToString());
            Assert.Contains("EXEC [USP_FLEET_INSERT_FUELSLIP_DETAILS] 'TS/0042','FS-7781','V0489','45.5','96.2','4377.1','ravi','MUM','MH04AB1234','2','C001','2024-2025','24'", s.Journal());
        }

        [Fact]
        public void F5_JobOrderAddIsSavedAsRequestThenRun()
        {
            // AddJobOrder logs a request entry tagged @ServiceName='JobOrder' as trip open does.
            // Unlike trip open, it splices its ten arguments into the statement as quoted
            // literals.
            s.Rows("Usp_JobOrder_New", new { JOB_ORDER_NO = "JO/MUM/0007", TranXaction = "Done" });
            var dt = s.Fleet.AddJobOrder("<Hdr Veh=\"MH04AB1234\"/>", "<Task/>", "<Task1/>", "<SM/>", "<Spare/>", "MUM", "2024-2025", "<X/>", "C001", "24");
            Assert.Equal("JO/MUM/0007", dt.Rows[0]["JOB_ORDER_NO"]);
            string journal = s.Journal();
            Assert.Contains("exec Usp_JobOrder_New '<Hdr Veh=\"MH04AB1234\"/>','<Task/>','<Task1/>','<SM/>','<Spare/>','MUM','2024-2025','<X/>','C001','24'", journal);
            Assert.Contains("@ServiceName='JobOrder'", journal);
        }

        [Fact]
        public void F6_JobOrderViewListTakesTheCriteria()
        {
            // The criteria's job order number, two date texts and status become the first four
            // literals in that order, followed by the company code. Both seeded rows come back, so
            // the second row is reachable at index 1.
            s.Rows("Usp_GetJobOrderViewList", new { JOB_ORDER_NO = "JO/MUM/0007", VEHNO = "MH04AB1234" }, new { JOB_ORDER_NO = "JO/MUM/0008", VEHNO = "MH12XY9876" });
            var dt = s.Fleet.GetJobOrderViewList(new JobOrderCriteria { JobOrderNo = "JO/MUM/0007", FromDate = "01 Apr 2024", ToDate = "30 Apr 2024", OrderStatus = "Open" }, "C001");
            Assert.Equal("MH12XY9876", dt.Rows[1]["VEHNO"]);
            Assert.Contains("exec Usp_GetJobOrderViewList 'JO/MUM/0007','01 Apr 2024','30 Apr 2024','Open','C001'", s.Journal());
        }

        [Fact]
        public void F6_BalanceLocationCheckGivesFirstCellOrEmpty()
        {
            // With nothing seeded the check yields an empty string. Once a row exists it yields
            // the first cell of the first row, here Status rather than Loc.
            Assert.Equal("", s.Fleet.CheckJoborderbalnaceLocationchangeDetail("JO/MUM/0007"));
            s.Rows("USP_CheckJoborderbalnaceLocationchange", new { Status = "Allowed", Loc = "PUN" });
            Assert.Equal("Allowed", s.Fleet.CheckJoborderbalnaceLocationchangeDetail("JO/MUM/0007"));
            Assert.Contains("EXEC USP_CheckJoborderbalnaceLocationchange 'JO/MUM/0007'", s.Journal());
        }

        [Fact]
        public void F7_RouteMasterIsCachedInAppData()
        {
            // Deleting the cache file first forces the first call to read lannedor_trip_rutmas
            // from the database and write the file under AppData.
            File.Delete(s.AppData("lannedor_trip_rutmas.xml"));
            s.Rows("lannedor_trip_rutmas", new { RUTCD = "R01", RUTNM = "Pune-Nashik" }, new { RUTCD = "R02", RUTNM = "Pune-Goa" });
            Assert.Equal(2, s.Fleet.GetTripRutMstDetails().Count);
            Assert.True(File.Exists(s.AppData("lannedor_trip_rutmas.xml")));
            // A third route is seeded after the file exists. The count stays at two and only one
            // select appears in the journal, showing that the later call is served from the cached
            // file.
            s.Rows("lannedor_trip_rutmas", new { RUTCD = "R03", RUTNM = "Pune-Surat" });
            Assert.Equal(2, s.Fleet.GetTripRutMstDetails().Count);
            Assert.Single(s.Journal().Split('\n'), l => l.StartsWith("select * from lannedor_trip_rutmas"));
        }

        [Fact]
        public void F7_RouteSaveRewritesBothCachesOnlyWhenDone()
        {
            // The save procedure is seeded with three result sets: the status row, the full route
            // list and the route-location list.
            object[] ruts = { new { RUTCD = "R01" }, new { RUTCD = "R02" }, new { RUTCD = "R03" } }, trans = { new { RUTCD = "R01", LOCCODE = "PUN" } };
            s.Rows("usp_InsertUpdate_lannedor_Trip_Rut", new object[] { new { TranXaction = "Done" } }, ruts, trans);
            // A 'Done' status makes AddEditTranRut rewrite both caches from the second and third
            // result sets, giving three routes and one route-location pair.
            Assert.Equal("Done", s.Fleet.AddEditTranRut("<Hdr/>", "<Tran/>", "E", "2024-2025").Rows[0]["TranXaction"]);
            // The second save reports 'Failed' with one route and no route-location rows. The
            // counts of three and one below show that this call left both caches as the 'Done'
            // call wrote them.
            s.Rows("usp_InsertUpdate_lannedor_Trip_Rut", new object[] { new { TranXaction = "Failed" } }, new object[] { ruts[0] }, new object[0]);
            s.Fleet.AddEditTranRut("<Hdr/>", "<Tran/>", "E", "2024-2025");
            Assert.Equal(3, s.Fleet.GetTripRutMstDetails().Count);
            Assert.Single(s.Fleet.GetTripRutTranDetails());
            Assert.Contains("exec [usp_InsertUpdate_lannedor_Trip_Rut] '<Hdr/>','<Tran/>','E','2024-2025'", s.Journal());
            // The prefix also matches lannedor_trip_rutmas, so its absence shows both lists were
            // read from the cache files and not from the tables.
            Assert.DoesNotContain("select * from lannedor_trip_rut", s.Journal());
        }

        [Fact]
        public void F8_OdometerIsReadThenSubmitted()
        {
            // The odometer reading is seeded as a double, and the model exposes it as the decimal
            // 15230.5m, while the internal number stays an int.
            s.Rows("usp_Tyre_Odometer_List", new { VEHNO = "MH04AB1234", VEH_INTERNAL_NO = 17, Last_Km_Reading = 15230.5, Odometer_Reason = "Meter replaced" });
            var veh = s.Fleet.GetVEHICLE("MH04AB1234").Single();
            Assert.Equal(new object[] { 17, 15230.5m, "Meter replaced" }, new object[] { veh.VEH_INTERNAL_NO, veh.Last_Km_Reading, veh.Odometer_Reason });
            s.Rows("USP_INS_UP_TYREODOMETER", new { Tran_No = 88 });
            // The insert id 0, the internal number, both readings, the date text and the reason
            // are all spliced as quoted literals. The procedure's first cell, the transaction
            // number, is returned.
            Assert.Equal(88, s.Fleet.TyreOdometersubmit(0, veh.VEH_INTERNAL_NO, veh.Last_Km_Reading, 400.25m, "05 Mar 2024", veh.Odometer_Reason).Rows[0][0]);
            string journal = s.Journal();
            Assert.Contains("exec usp_Tyre_Odometer_List @VehNo -- @VehNo='MH04AB1234'", journal);
            Assert.Contains("exec USP_INS_UP_TYREODOMETER '0', '17','15230.5','400.25','05 Mar 2024','Meter replaced'", journal);
        }

        [Fact]
        public void F9_FuelCardInsertReportsDoneAndDropsVehicleCache()
        {
            // A vehicle header cache file is written first, so the test can show that a successful
            // fuel card insert deletes it.
            File.WriteAllText(s.AppData("lannedor_VEHICLE_HDR.xml"), "<ArrayOflannedor_VEHICLE_HDR/>");
            s.Rows("sp_Fleet_Fuel_Insert_LANNEDOR_FLEET_FUELCARD_NewPortal", new { Result = 1 });
            // A first-cell result of 1 gives true. The call also logs a request entry tagged with
            // the procedure's name and splices all ten values as quoted literals.
            Assert.True(s.Fleet.Fleet_Fuel_Insert_LANNEDOR_FLEET_FUELCARD(0, "FC-5521", "V0489", "01 Apr 2024", "31 Mar 2025", "MH04AB1234", "HSD", 3, "Y", "ASS029"));
            Assert.False(File.Exists(s.AppData("lannedor_VEHICLE_HDR.xml")));
            string journal = s.Journal();
            Assert.Contains("EXEC [sp_Fleet_Fuel_Insert_LANNEDOR_FLEET_FUELCARD_NewPortal] '0','FC-5521','V0489','01 Apr 2024','31 Mar 2025','MH04AB1234','HSD','3','Y','ASS029'", journal);
            Assert.Contains("@ServiceName='Fleet_Fuel_Insert_LANNEDOR_FLEET_FUELCARD_NewPortal'", journal);
        }

        [Fact]
        public void F9_FuelBrandSaveIsTrueOnlyWhenFirstCellIsOne()
        {
            // No seeded rows gives false, a "0" in the first cell gives false, and a "1" gives
            // true. Insert and update follow the same rule, and both splice their arguments as
            // quoted literals.
            Assert.False(s.Fleet.Fleet_Fuel_Insert_LANNEDOR_FLEET_FUELBRAND(0, "Shell", "V0489", "HSD", "Y"));
            s.Rows("sp_Fleet_Fuel_Insert_LANNEDOR_FLEET_FUELBRAND", new { Result = "0" });
            Assert.False(s.Fleet.Fleet_Fuel_Insert_LANNEDOR_FLEET_FUELBRAND(0, "Shell", "V0489", "HSD", "Y"));
            s.Rows("sp_Fleet_Fuel_Update_LANNEDOR_FLEET_FUELBRAND", new { Result = "1" });
            Assert.True(s.Fleet.Fleet_Fuel_Update_LANNEDOR_FLEET_FUELBRAND(4, "Shell", "V0489", "HSD", "N"));
            Assert.Contains("EXEC [sp_Fleet_Fuel_Update_LANNEDOR_FLEET_FUELBRAND] '4','Shell','V0489','HSD','N'", s.Journal());
        }

        [Fact]
        public void F10_CheckListItemIsAdded()
        {
            // Chk_Id comes back as the int that was seeded. The logged statement keeps a trailing
            // space after the last literal.
            s.Rows("USP_FLEET_INSERT_CHECKLIST_MST", new { Chk_Id = 12, Message = "Saved" });
            var dt = s.Fleet.AddCheckList("Tyres", "Spare tyre inflated", "Y", "Y", "ravi", "MUM");
            Assert.Equal(12, dt.Rows[0]["Chk_Id"]);
            Assert.Contains("exec USP_FLEET_INSERT_CHECKLIST_MST 'Tyres','Spare tyre inflated','Y','Y','ravi','MUM' ", s.Journal());
        }

        [Fact]
        public void F11_DocumentTypeUpdateRunsUpdateStatement()
        {
            // Insert_Docu_Type passes an empty literal first and binds the other six values. The
            // apostrophe in the description appears doubled only in the tail.
            s.Fleet.Insert_Docu_Type("Permit", "Owner's national permit", "MH", 2, "Y", "N");
            Assert.Contains("exec usp_Insert_Docu_Type '',@DOCU_TYPE,@DECS,@APPLICABLE_STATE,@RENEW_AUTH_ID,@COST_CAPTURED,@ACTIVE_FLAG  -- @DOCU_TYPE='Permit', @DECS='Owner''s national permit',", s.Journal());
            // The update statement returns no result set, so the method yields an empty table.
            // Integer parameters such as @RENEW_AUTH_ID and @DOCU_TYPE_ID are logged unquoted.
            var dt = s.Fleet.Update_Docu_Type(6, "Permit", "Owner's national permit", "MH", 2, "Y", "N");
            Assert.Equal(0, dt.Rows.Count);
            Assert.Contains("UPDATE LANNEDOR_FLEET_DOCU_TYPE_MST SET DOCU_TYPE=@DOCU_TYPE,DECS=@DECS,APPLICABLE_STATE=@APPLICABLE_STATE,RENEW_AUTH_ID=@RENEW_AUTH_ID,COST_CAPTURED=@COST_CAPTURED,ACTIVE_FLAG=@ACTIVE_FLAG WHERE DOCU_TYPE_ID=@DOCU_TYPE_ID"
                + " -- @DOCU_TYPE='Permit', @DECS='Owner''s national permit', @APPLICABLE_STATE='MH', @RENEW_AUTH_ID=2, @COST_CAPTURED='Y', @ACTIVE_FLAG='N', @DOCU_TYPE_ID=6", s.Journal());
        }

        /// <summary>
        /// An id of 0 selects flag 'I', and the non-zero id 7 selects 'U'.
        /// </summary>
        [Theory]
        [InlineData(0, "I")]
        [InlineData(7, "U")]
        public void F12_DriverIsInsertedOrUpdatedByItsId(int id, string flag)
        {
            s.Rows("usp_Driver_InsertUpdate", new { Driver_Id = 7, Message = "Saved" });
            // Only a few fields are set, so the journal shows unset strings going as '' and the
            // unset license-verified date going as the default DateTime in day, month-name, year
            // form.
            var dvm = new DriverViewModel
            {
                WFDM = new LANNEDOR_FLEET_DRIVERMST { Driver_Id = id, Driver_Name = "Ravi D'Souza", Manual_Driver_Code = "DRV7", License_No = "MH1420110012", Valdity_dt = new DateTime(2026, 3, 31), EntryBy = "ravi" },
                WFDDD = new LANNEDOR_FLEET_DRIVER_DOCDET { License_Verified = "Y", Electricity_Bill_YN = "Y", Thumb_Impression_YN = "N" }
            };
            // Twelve document names, doc0 to doc11, are passed. The journal interleaves the
            // @arrayN values with the document flags rather than in array order; for example,
            // @array0 follows @Electricity_Bill_YN and @array11 follows @Thumb_Impression_YN.
            var dt = s.Fleet.AddEditDriver(dvm, Enumerable.Range(0, 12).Select(i => "doc" + i).ToArray());
            Assert.Equal("Saved", dt.Rows[0]["Message"]);
            string journal = s.Journal();
            Assert.Contains("EXEC usp_Driver_InsertUpdate @Driver_Id,@flag,@Driver_Name,@Manual_Driver_Code,@DFather_Name,", journal);
            // Here the validity date goes as day, month-name, year text, not as the full DateTime
            // seen in the attached-driver insert.
            Assert.Contains("@array5,@EntryBy,@UpdatedBy,'' -- @Driver_Id=" + id + ", @flag='" + flag + "', @Driver_Name='Ravi D''Souza', @Manual_Driver_Code='DRV7', @DFather_Name='', @VEHNO='', @License_No='MH1420110012', @Valdity_dt='31 Mar 2026',", journal);
            Assert.Contains("@License_Verified='Y', @Address_Verified='', @License_Verified_Dt='01 Jan 0001', @array10='doc10', @Electricity_Bill_YN='Y', @array0='doc0', @Telephone_Bill_YN='', @array1='doc1',", journal);
            Assert.Contains("@Thumb_Impression_YN='N', @array11='doc11', @Driver_Registration_Form_YN='', @array5='doc5', @EntryBy='ravi', @UpdatedBy=''", journal);
            Assert.Contains("@ServiceName='AddEditDriver'", journal);
        }

        [Fact]
        public void F12_FileNameLookupTakesEmptyForNull()
        {
            // A null second argument is spliced as an empty quoted literal next to the quoted id.
            s.Fleet.GetFileName(5, null);
            Assert.Contains("EXEC usp_Get_FileName '5',''", s.Journal());
        }

        [Fact]
        public void RowsMapIntoDriverMasterByNameWithConversion()
        {
            // Column names differ in case from the model's properties, and every seeded value is a
            // string. Mapping therefore matches names without regard to case and converts types:
            // "42" becomes 42, a null id becomes 0, and unparseable date text becomes
            // DateTime.MinValue.
            s.Rows("LANNEDOR_FLEET_DRIVERMST", new { driver_id = "42", DRIVER_NAME = "Ravi Kumar", Valdity_dt = "2026-03-31" }, new { driver_id = (string)null, DRIVER_NAME = "Mohan Lal", Valdity_dt = "next year" });
            var drivers = s.Fleet.GetDriverMstDetails();
            Assert.Equal(new object[] { 42, "Ravi Kumar", new DateTime(2026, 3, 31) }, new object[] { drivers[0].Driver_Id, drivers[0].Driver_Name, drivers[0].Valdity_dt });
            Assert.Equal(new object[] { 0, "Mohan Lal", DateTime.MinValue }, new object[] { drivers[1].Driver_Id, drivers[1].Driver_Name, drivers[1].Valdity_dt });
            Assert.Contains("SELECT * FROM LANNEDOR_FLEET_DRIVERMST", s.Journal());
        }

        [Fact]
        public void F13_DieselRateIsInsertedForNewIdElseUpdated()
        {
            // Both procedures are seeded, so the id alone decides which one runs: 0 inserts and
            // returns 21, while 9 updates and returns 9.
            s.Rows("Usp_Insert_Lannedor_Fleet_AvgDieselRate", new { AvgDieselRateId = 21 });
            s.Rows("Usp_Update_Lannedor_Fleet_AvgDieselRate", new { AvgDieselRateId = 9 });
            Assert.Equal(21, s.Fleet.AddEditDieselRate(0, "R01", 92.75m, "ravi").Rows[0][0]);
            Assert.Equal(9, s.Fleet.AddEditDieselRate(9, "R01", 93.1m, "ravi").Rows[0][0]);
            string journal = s.Journal();
            // The insert sends rate, user and route, and the update sends id, rate and user
            // without the route. Neither logged call has a space between the procedure name and
            // its first literal.
            Assert.Contains("Usp_Insert_Lannedor_Fleet_AvgDieselRate'92.75','ravi','R01'", journal);
            Assert.Contains("Usp_Update_Lannedor_Fleet_AvgDieselRate'9','93.1','ravi'", journal);
        }

        [Fact]
        public void F14_VehicleDocumentIsSubmitted()
        {
            s.Rows("usp_LANNEDOR_FLEET_DOCUMENT_DET_Insert_NewPortal", new { DOCU_ID = 301 });
            DateTime start = new DateTime(2024, 4, 1), expiry = new DateTime(2025, 3, 31);
            // All fifteen values are bound. The DateTimes appear with milliseconds, the decimal
            // reminder days and the int vehicle number are unquoted, and the cost stays quoted
            // because it is passed as text.
            var dt = s.Fleet.DocumentEntrysubmit("RTO Pune", "PER-5521", start, expiry, 15m, "MH", "1200", "owner's copy", "per.pdf", "ravi", "ravi", 17, "I", 6, 0);
            Assert.Equal(301, dt.Rows[0]["DOCU_ID"]);
            Assert.Contains("exec usp_LANNEDOR_FLEET_DOCUMENT_DET_Insert_NewPortal @RENEWAL_AUTU_NAME, @DOCUMENT_NO,@START_DT,@EXPRITY_DT,@REMINDER_IN_DAYS,@APPLICABLE_STATE, @DOCU_COST,@REMARKS,@FILENAME,@BaseUserName,@ENTER_BY,@vehicleno, @Flag,@DOCU_TYPE_ID,@DOCU_ID"
                + " -- @RENEWAL_AUTU_NAME='RTO Pune', @DOCUMENT_NO='PER-5521', @START_DT='2024-04-01 00:00:00.000', @EXPRITY_DT='2025-03-31 00:00:00.000', @REMINDER_IN_DAYS=15, @APPLICABLE_STATE='MH', @DOCU_COST='1200',"
                + " @REMARKS='owner''s copy', @FILENAME='per.pdf', @BaseUserName='ravi', @ENTER_BY='ravi', @vehicleno=17, @Flag='I', @DOCU_TYPE_ID=6, @DOCU_ID=0", s.Journal());
        }

        [Fact]
        public void F15_TyreInterchangeIsSavedAsRequestThenRun()
        {
            s.Rows("USP_INTERCHANGE_TYRE_NewPortal", new { Message = "Interchanged" });
            // The odometer decimal is bound and logged unquoted as 15400.5. A request entry tagged
            // 'EditTyreInterchange' is logged with the call.
            var dt = s.Fleet.EditTyreInterchange("TYR-881", "MH04AB1234", "MH12XY9876", 15400.5m, "C001", "ravi");
            Assert.Equal("Interchanged", dt.Rows[0]["Message"]);
            string journal = s.Journal();
            Assert.Contains("EXEC USP_INTERCHANGE_TYRE_NewPortal @TyreId,@VEHNO,@NEWVEHNO,@ODO,@CmpCode,@UserName"
                + " -- @TyreId='TYR-881', @VEHNO='MH04AB1234', @NEWVEHNO='MH12XY9876', @ODO=15400.5, @CmpCode='C001', @UserName='ravi'", journal);
            Assert.Contains("@ServiceName='EditTyreInterchange'", journal);
        }

        [Fact]
        public void F16_TyreClaimIsSubmittedAsPendingClaim()
        {
            s.Rows("USP_TYRE_CLAIM_UPDATE_NewPortal", new { CLAIM_REMOLD_SALE_ID = "CL/0031" });
            // Four arguments are not sent as given: 'Open' appears as 'Pending', 'X' as 'CLAIM',
            // 'Y' as 'N' and 'z' as 'c'. The journal shows fixed values in those positions, while
            // the amounts go as quoted literals.
            var dt = s.Fleet.Claimsubmit("TYR-881", "CL/0031", "05 Mar 2024", "MUM", "V0900", "Open", "X", 2500m, "bead cut", "Y", "z", 31250.5m, "ravi");
            Assert.Equal("CL/0031", dt.Rows[0][0]);
            Assert.Contains("exec USP_TYRE_CLAIM_UPDATE_NewPortal 'TYR-881', 'CL/0031','05 Mar 2024','MUM','V0900','Pending','CLAIM','2500', 'bead cut','N','c','31250.5','ravi'", s.Journal());
        }

        [Fact]
        public void F17_RemoldBillPaymentEscapesAmpersandAndGivesVoucher()
        {
            s.Rows("USP_RemoldTyreBill_payments", new { VoucherNo = "VR/MUM/0091" });
            // The XML carries trailing spaces, an apostrophe and a bare ampersand. The bound value
            // is trimmed and has & replaced by &amp;, and the voucher number from the first cell
            // is returned.
            Assert.Equal("VR/MUM/0091", s.Fleet.Remold_Tyre_Bill_payments("<Bill Vendor=\"Kumar's Tyre & Co\" Amt=\"1200\"/>  "));
            Assert.Contains("exec USP_RemoldTyreBill_payments @Xml_Other_Details -- @Xml_Other_Details='<Bill Vendor=\"Kumar''s Tyre &amp; Co\" Amt=\"1200\"/>'", s.Journal());
            s.Fleet.UpdateVendorbill_det(1200m, "05 Mar 2024", "VR/MUM/0091", "BL/0007");
            // The pending amount is a double and the current amount a decimal; both are bound and
            // logged unquoted.
            s.Fleet.InsertInToLANNEDOR_VENDORBILL_PAYDET("VR/MUM/0091", 1200m, 300.5, "BL/0007");
            Assert.Contains("update LANNEDOR_vendorbill_det set voucherNo=@voucherNo,PAYDT=@selectDate where BillNo=@BILLNO -- @CurrentAmt=1200, @selectDate='05 Mar 2024', @voucherNo='VR/MUM/0091', @BILLNO='BL/0007'", s.Journal());
            Assert.Contains("[PAYDT],@voucherNo,[NETAMT],@CurrentAmt,@pendamt  FROM  LANNEDOR_vendorbill_hdr WHERE BILLNO=@BILLNO -- @voucherNo='VR/MUM/0091', @CurrentAmt=1200, @pendamt=300.5, @BILLNO='BL/0007'", s.Journal());
            // Reseeding the payment procedure with no rows makes the call throw FaultException
            // instead of returning a value.
            s.Rows("USP_RemoldTyreBill_payments");
            Assert.Throws<FaultException>(() => s.Fleet.Remold_Tyre_Bill_payments("<Bill/>"));
        }
    }
}
