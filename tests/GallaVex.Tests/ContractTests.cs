/*
 * Checks the contract data-access methods reached through s.Contract against a shared Services
 * fixture. Each test seeds rows under a table or procedure name with s.Rows, calls one or more
 * methods, and then checks both the mapped objects and the SQL text returned by s.Journal(). The
 * journal assertions pin exact statements. When a statement is parameterised, its parameter values
 * follow ' -- ' with apostrophes doubled, and some statements are logged a second time inside a
 * @Request='...' entry. The assertions expect seeded rows to be narrowed by the statement's WHERE
 * filters and returned in seeding order.
 */
using System;
using System.Linq;
using Xunit;

namespace GallaVex.Tests
{
    /// <summary>
    /// Puts the class in the xUnit collection named services. Its tests therefore run serially with
    /// other classes in that collection and get the Services instance the constructor receives.
    /// </summary>
    [Collection("services")]
    public class ContractTests
    {
        /// <summary>
        /// A const, so the static Slab helper can embed it in seeded rows and assertions can
        /// concatenate it into expected SQL.
        /// </summary>
        const string Cn = "CN0000000041";
        readonly Services s;

        /// <summary>
        /// xUnit builds a new instance for every test, so Reset runs before each test body, and
        /// seeding and journal checks start from whatever Reset leaves.
        /// </summary>
        public ContractTests(Services services)
        {
            s = services;
            s.Reset();
        }

        [Fact]
        public void C1_CustomerContractListMapsTheCustomersHeaders()
        {
            // The CU0999 row must not come back, so the list is expected to hold only the rows
            // whose Custcode equals the argument, in seeding order.
            s.Rows("lannedor_custcontract_hdr",
                new { Name = "Arvo Traders", Custcode = "CU0417", ContractId = Cn, Status = "Active", Nstartdate = "01 Apr 2023", Image_Path = "img/41.pdf" },
                new { Name = "Arvo Traders", Custcode = "CU0417", ContractId = "CN0000000057", Status = "InActive", Nstartdate = "01 Apr 2024", Image_Path = "img/57.pdf" },
                new { Name = "Belco", Custcode = "CU0999", ContractId = "CN0000000060", Status = "Active", Nstartdate = "01 Jan 2024", Image_Path = "img/60.pdf" });
            var list = s.Contract.GetCustContList("CU0417");
            Assert.Equal(new[] { Cn, "CN0000000057" }, list.Select(c => c.ContractId));
            Assert.Equal("InActive", list[1].Status);
            Assert.Equal("01 Apr 2023", list[0].Nstartdate);
            Assert.Equal("img/41.pdf", list[0].Image_Path);
            // Dates are converted with SQL Server style 106, the dd Mon yyyy form the seeded
            // Nstartdate values already use.
            Assert.Contains("CONVERT(VARCHAR,contract_eddate,106) AS Nenddate,Image_Path,Contract_Type=", s.Journal());
            Assert.Contains(" FROM lannedor_custcontract_hdr WHERE custcode=@CoustomerCode -- @CoustomerCode='CU0417'", s.Journal());
        }

        [Fact]
        public void C1_NamesAndXmlWithApostrophesGoAsParameters()
        {
            // The seeded row carries no name or contract type yet is still returned, so procedure
            // results are expected to come back as seeded, not filtered by the call's arguments.
            s.Rows("sp_GetLike_GetCustomer", new { Custcode = "CU0417", ContractId = Cn });
            Assert.Equal(Cn, s.Contract.GetCustCont("D'Souza", "TBB").Single().ContractId);
            s.Contract.UpdateCustomerCode("CU0417", "<Hdr Name=\"D'Souza Traders\"/>");
            string journal = s.Journal();
            // Text parameter values are quoted, and an embedded apostrophe is doubled, so one
            // apostrophe in the name appears as two.
            Assert.Contains("exec sp_GetLike_GetCustomer @Name,@contractType -- @Name='D''Souza', @contractType='TBB'", journal);
            Assert.Contains("exec Usp_Update_lannedor_custcontract_hdr @CoustomerCode,@XML -- @CoustomerCode='CU0417', @XML='<Hdr Name=\"D''Souza Traders\"/>'", journal);
            // The @Request entry quotes the whole logged statement again, which doubles every
            // apostrophe once more. The value's one apostrophe becomes four, and each quote around
            // CU0417 becomes two.
            Assert.Contains("@Request='exec Usp_Update_lannedor_custcontract_hdr @CoustomerCode,@XML -- @CoustomerCode=''CU0417'', @XML=''<Hdr Name=\"D''''Souza Traders\"/>'''", journal);
        }

        [Fact]
        public void C2_CustomerContractComesFromItsProcedure()
        {
            s.Rows("sp_Getwebx_custcontract_hdr", new { ContractId = Cn, Custcode = "CU0417", Contract_Type = "TBB" }, new { ContractId = "CN0000000057", Custcode = "CU0418", Contract_Type = "Paid" });
            // Both rows come back even though the argument is only a prefix of their codes. The
            // argument is embedded as a quoted literal in the exec text.
            var list = s.Contract.GetCustomerContract("CU04");
            Assert.Equal(new[] { "TBB", "Paid" }, list.Select(c => c.Contract_Type));
            Assert.Equal("CU0418", list[1].Custcode);
            Assert.Contains("exec sp_Getwebx_custcontract_hdr 'CU04'", s.Journal());
        }

        [Fact]
        public void C3_FovMatrixListKeepsTheContractsRiskType()
        {
            // The risk type C row must be dropped by the risktype filter, leaving the two O slabs.
            s.Rows("lannedor_custcontract_fovmatrix",
                new { contractid = Cn, risktype = "O", slabfrom = 0, slabto = 50000, fovrate = 0.1, ratetype = "%" },
                new { contractid = Cn, risktype = "O", slabfrom = 50001, slabto = 99999, fovrate = 0.05, ratetype = "%" },
                new { contractid = Cn, risktype = "C", slabfrom = 0, slabto = 99999, fovrate = 0.2, ratetype = "F" });
            var list = s.Contract.GetMatrixList(Cn, "O");
            // slabto and fovrate are compared as strings, so 50000 and 0.05 are expected in plain
            // text form.
            Assert.Equal(new[] { "50000", "99999" }, list.Select(m => m.slabto));
            Assert.Equal("0.05", list[1].fovrate);
            // Deletes the O slabs and then inserts one, and both statements must appear in the
            // journal.
            s.Contract.DeleteCustContMatrix(Cn, "O");
            s.Contract.InsertCustContMatrix(Cn, "O", 0m, 50000m, 0.1m, "%");
            string journal = s.Journal();
            Assert.Contains("SELECT risktype,slabfrom,slabto,fovrate,ratetype FROM lannedor_custcontract_fovmatrix WHERE contractid=@Contractid AND risktype=@Risktype -- @Contractid='" + Cn + "', @Risktype='O'", journal);
            Assert.Contains("DELETE FROM lannedor_custcontract_fovmatrix WHERE  contractid=@Contractid AND risktype=@Risktype -- @Contractid='" + Cn + "', @Risktype='O'", journal);
            // Decimal parameters are logged unquoted and without trailing zeros: 0m, 50000m and
            // 0.1m appear as 0, 50000 and 0.1.
            Assert.Contains("VALUES(@Contractid,@Risktype,@SlabFrom,@SlabTo,@FOVRate,@RateType) -- @Contractid='" + Cn + "', @Risktype='O', @SlabFrom=0, @SlabTo=50000, @FOVRate=0.1, @RateType='%'", journal);
        }

        [Fact]
        public void C3_HandlingChargesAreSavedAndReadBackWithTheirValues()
        {
            // The date parameter is expected in yyyy-MM-dd HH:mm:ss.fff form with a zero time, and
            // the user name's apostrophe is doubled in the log.
            s.Contract.InsertHandlingChrge(Cn, "L", "P", "C", "W", 2.5m, 10m, 25m, 500m, "d'souza", new DateTime(2024, 3, 5));
            Assert.Contains("INSERT INTO OBLELIN_HandlingCharge_Contarct(ContractId,Type,ContractType,LoadingBy,RateType,Rate,Wt_Pkg,TotalCharge,MaxAmount,EntryBy,EntryDate) VALUES(@Contractid,@Type,@ContractType,@LoadingBy,@RateType,@Rate,@Wt_Pkg,@TotalCharge,@MaxAmount,@username,@date)"
                + " -- @Contractid='" + Cn + "', @Type='L', @ContractType='P', @LoadingBy='C', @RateType='W', @Rate=2.5, @Wt_Pkg=10, @TotalCharge=25, @MaxAmount=500, @username='d''souza', @date='2024-03-05 00:00:00.000'", s.Journal());
            // The second row has Type U, so the Single call below succeeds only if the read
            // filters on Type as well as ContractId.
            s.Rows("OBLELIN_HandlingCharge_Contarct",
                new { ContractId = Cn, Type = "L", ContractType = "P", LoadingBy = "C", RateType = "W", Rate = 2.5, Wt_Pkg = 10, TotalCharge = 25, MaxAmount = 500, EntryBy = "d'souza" },
                new { ContractId = Cn, Type = "U", ContractType = "P", LoadingBy = "V", RateType = "F", Rate = 90, Wt_Pkg = 0, TotalCharge = 90, MaxAmount = 0, EntryBy = "ravi" });
            var h = s.Contract.GetHandlingChrge(Cn, "L").Single();
            Assert.Equal(new[] { Cn, "L", "P", "C", "W", "d'souza" }, new[] { h.ContractId, h.Type, h.ContractType, h.LoadingBy, h.RateType, h.EntryBy });
            // Columns seeded as double and int are read back as decimals 2.5, 10, 25 and 500,
            // while the text values keep their apostrophe undoubled.
            Assert.Equal(new[] { 2.5m, 10m, 25m, 500m }, new[] { h.Rate, h.Wt_Pkg, h.TotalCharge, h.MaxAmount });
            // The read selects every column and embeds ContractId and Type as quoted literals
            // rather than parameters.
            Assert.Contains("SELECT * FROM OBLELIN_HandlingCharge_Contarct WHERE ContractId='" + Cn + "' AND Type='L'", s.Journal());
        }

        /// <summary>
        /// Builds a charge-master row with fixed defaults: operator '-', every use_ flag N, basedon
        /// NONE and slab_type N. The C4 assertions use these defaults to tell master values from
        /// values a contract constraint supplies.
        /// </summary>
        static object Charge(string code, string name)
        {
            return new { chargecode = code, chargename = name, varybyloc = "N", operator1 = "-", use_from = "N", use_to = "N", use_trans_type = "N", use_rate_type = "N", basedon = "NONE", slab_type = "N" };
        }

        [Fact]
        public void C4_ChargeMatrixListPutsFreightPerServiceTypeFirstAndTakesTheContractsConstraints()
        {
            s.Rows("lannedor_master_charge", Charge("SCHG05", "Octroi"), Charge("SCHG07", "Docket Charge"));
            // Service types come from the general master under codetype SVCTYP, and each one
            // becomes a FREIGHT row ahead of the charges.
            s.Rows("lannedor_master_general", new { codeid = "1", codedesc = "Express", codetype = "SVCTYP", statuscode = "Y" }, new { codeid = "2", codedesc = "Surface", codetype = "SVCTYP", statuscode = "Y" });
            // Constraints are keyed by chargecode. Code 2 matches the Surface service type and
            // SCHG07 matches Docket Charge, while Express and Octroi have none.
            s.Rows("lannedor_custcontract_charge_constraint",
                new { contractid = Cn, chargecode = "2", use_from = "Y", use_to = "Y", use_trans_type = "Y", use_rate_type = "Y", slab_type = "M", basedon = "WT" },
                new { contractid = Cn, chargecode = "SCHG07", use_from = "Y", use_to = "N", use_trans_type = "Y", use_rate_type = "N", slab_type = "S", basedon = "PKG" });
            var list = s.Contract.GetchargeMatrixList(Cn, "BKG");
            // Expected order is the FREIGHT - service rows first, then the master charges in
            // seeding order.
            Assert.Equal(new[] { "FREIGHT - Express", "FREIGHT - Surface", "Octroi", "Docket Charge" }, list.Select(c => c.chargename));
            Assert.Equal(new[] { "+", "+", "-", "-" }, list.Select(c => c.operator1));
            // Express has no constraint, so its slab_type and basedon stay null. Surface takes M
            // and WT from its constraint, Octroi keeps its master N and NONE, and Docket Charge
            // takes S and PKG.
            Assert.Equal(new[] { null, "M", "N", "S" }, list.Select(c => c.slab_type));
            Assert.Equal(new[] { null, "WT", "NONE", "PKG" }, list.Select(c => c.basedon));
            Assert.Equal("N", list[3].use_to);
            // For the BKG base code, the charge master is filtered on booktimeflag, and the
            // other-charges join carries the contract id and base code as literals.
            Assert.Contains(" FROM lannedor_master_charge c WHERE c.chargetype='DKT' AND activeflag='Y' AND booktimeflag='Y')C FULL JOIN lannedor_custcontract_othercharges cc ", s.Journal());
            Assert.Contains(" AND cc.contractid='" + Cn + "' AND C.CHARGECODE IS NOT NULL  AND basedon='NONE' AND basecode='BKG' AND basedon2=''", s.Journal());
            Assert.Contains("SELECT * FROM lannedor_custcontract_charge_constraint  WHERE contractid='" + Cn + "' ", s.Journal());
            // A DEL base code switches the flag column to deltimeflag.
            s.Contract.GetchargeMatrixList(Cn, "DEL");
            Assert.Contains(" AND activeflag='Y' AND deltimeflag='Y')C FULL JOIN", s.Journal());
        }

        /// <summary>
        /// Builds one slab-detail row for a single lane and slab code. The rate goes in Slab1, the
        /// other five slab columns are zero, and every fixed key matches the GetFreightlab call in
        /// C5.
        /// </summary>
        static object Slab(string slab, string from, double rate)
        {
            return new { contractid = Cn, basedon1 = "PROD", basecode1 = "P07", basedon2 = "SVCTYP", basecode2 = "2", loc_reg = "L", trans_type = "3", slab_code = slab, FromLoc = from, toloc = "BOM", trdays = 3, Slab1 = rate, Slab2 = 0.0, Slab3 = 0.0, Slab4 = 0.0, Slab5 = 0.0, Slab6 = 0.0 };
        }

        [Fact]
        public void C5_FreightSlabsJoinEachLanesSlabRatesIntoOneRow()
        {
            // Six rows in all: two lanes, DEL and DED, each with SLAB1, SLAB2 and SLAB3.
            s.Rows("lannedor_custcontract_frtmatrix_slabdet", Slab("SLAB1", "DEL", 10.5), Slab("SLAB1", "DED", 11.5), Slab("SLAB2", "DEL", 20.5), Slab("SLAB2", "DED", 21.5), Slab("SLAB3", "DEL", 30.5), Slab("SLAB3", "DED", 31.5));
            var list = s.Contract.GetFreightlab(Cn, "PROD", "P07", "SVCTYP", "2", "L", "3", "D", "B");
            // One row comes back per lane, and each slab code's rate moves into the matching SlabN
            // column. For DEL that is 10.5, 20.5 and 30.5, and Slab4 is 0 because no SLAB4 row
            // exists.
            Assert.Equal(new[] { "DEL", "DED" }, list.Select(l => l.FromLoc));
            Assert.Equal(new[] { "10.5", "20.5", "30.5", "0" }, new[] { list[0].Slab1, list[0].Slab2, list[0].Slab3, list[0].Slab4 });
            Assert.Equal(new[] { "11.5", "21.5", "31.5", "0" }, new[] { list[1].Slab1, list[1].Slab2, list[1].Slab3, list[1].Slab4 });
            // The from and to arguments D and B become prefix LIKE patterns. The string ends just
            // after slab_code='SLAB so that each query's digit can be appended.
            string where = " FROM lannedor_custcontract_frtmatrix_slabdet  WHERE contractid='" + Cn + "' AND basedon1='PROD' AND basecode1='P07' AND basedon2='SVCTYP' AND basecode2='2'"
                + " AND from_loccode LIKE 'D%' AND to_loccode LIKE 'B%' AND loc_reg='L' AND trans_type='3' AND slab_code IS NOT NULL AND slab_code='SLAB";
            Assert.Contains("SELECT slab_code,from_loccode as FromLoc,to_loccode as toloc, ISNULL(trdays,0) AS trdays,ISNULL(rate,0.00) AS Slab1,0.00 AS Slab2, 0.00 AS Slab3", s.Journal());
            // One query per slab code is expected, SLAB1 through SLAB6, each ordered by srno and
            // then slab_code.
            Assert.Contains(where + "1' ORDER BY srno,slab_code", s.Journal());
            Assert.Contains(where + "6' ORDER BY srno,slab_code", s.Journal());
        }

        [Fact]
        public void C5_SingleSlabTakesNaForMissingModesAndNarrowsLocationsAndAllModes()
        {
            // Null location-or-region and mode arguments become the literal NA in the Loc_Reg
            // match and the Trans_Type pattern.
            s.Contract.GetSinlgeslab(Cn, "NONE", "NONE", "NONE", "NONE", "BKG", "SCHG01", null, null, "D", "B");
            Assert.Contains("SELECT FromLoc,toloc,BillLoc,rate,ratetype,trdays,trans_type,cast(srno as int) as srno,PinCode FROM dbo.Lannedor_CustContract_FRTMatrix_SingleSlab WHERE Contractid='" + Cn + "'", s.Journal());
            Assert.Contains(" AND ChargeType='BKG' AND ChargeCode='SCHG01' AND Loc_Reg='NA' AND FromLoc LIKE 'D%' AND toloc LIKE 'B%' AND Trans_Type LIKE 'NA'", s.Journal());
            Assert.Contains("@Request='SELECT FromLoc", s.Journal());
            // With L and A, both ends are narrowed to locations whose ActiveFlag is Y. The single
            // mode match is also replaced by the contract's comma-separated Trans_Type list, split
            // through dbo.Split.
            s.Contract.GetSinlgeslab(Cn, "NONE", "NONE", "NONE", "NONE", "BKG", "SCHG01", "L", "A", "D", "B");
            Assert.Contains(" AND toloc LIKE 'B%' AND Fromloc in (SELECT LocCode FROM dbo.lannedor_location WHERE ActiveFlag='Y') AND toloc IN (SELECT LocCode FROM dbo.lannedor_location WHERE ActiveFlag='Y')"
                + " AND Trans_Type in (SELECT * FROM dbo.Split((SELECT Trans_Type FROM LANNEDOR_CUSTCONTRACT_CHARGE WHERE contractid='" + Cn + "'),','))", s.Journal());
        }

        [Fact]
        public void C6_PaymentBasisComesFromItsProcedure()
        {
            s.Rows("Get_ContractPaymentBasis", new { CodeId = "P02", CodeDesc = "TBB" }, new { CodeId = "P03", CodeDesc = "To Pay" });
            var list = s.Contract.Get_ContractPaymentBasis("CU0417");
            Assert.Equal(new[] { "TBB", "To Pay" }, list.Select(g => g.CodeDesc));
            Assert.Equal("P03", list[1].CodeId);
            // The customer code is embedded as a quoted literal directly after the procedure name.
            Assert.Contains("EXEC Get_ContractPaymentBasis'CU0417'", s.Journal());
        }

        [Fact]
        public void C7_StatusChangeCallsTheProcedureWithTheFlag()
        {
            s.Rows("USP_Customer_Contract_Active_Deactive", new { Status = "1", Message = "Contract updated" });
            // The returned DataTable holds the procedure's seeded row, so the message is read from
            // its first row.
            var dt = s.Contract.CustomerChnageStatus("CU0417", Cn, "Active", "rmehta");
            Assert.Equal("Contract updated", dt.Rows[0]["Message"]);
            s.Contract.CustomerChnageStatus("CU0417", Cn, "InActive", "rmehta");
            // The same procedure serves both flags, and the status text and user are passed as
            // quoted literals in a fixed order.
            Assert.Contains("USP_Customer_Contract_Active_Deactive 'CU0417','" + Cn + "','Active','rmehta'", s.Journal());
            Assert.Contains("USP_Customer_Contract_Active_Deactive 'CU0417','" + Cn + "','InActive','rmehta'", s.Journal());
        }

        [Fact]
        public void C8_ContractPayListsTheCustomersPayTypes()
        {
            s.Rows("lannedor_custhdr", new { custcd = "CU0417", CodeId = "P01", CodeDesc = "Paid" }, new { custcd = "CU0417", CodeId = "P02", CodeDesc = "TBB" });
            var list = s.Contract.Getcontactpay("CU0417");
            Assert.Equal(new[] { "P01", "P02" }, list.Select(g => g.CodeId));
            Assert.Equal("TBB", list[1].CodeDesc);
            // The pay-type list is built in SQL. REPLACE turns the customer's comma-separated
            // custcat, for example P01,P02, into 'P01','P02' for an IN list, and the result runs
            // through dynamic exec.
            Assert.Contains("declare @a varchar(max),@b varchar(max) SELECT @b=(Char(39)+ REPLACE (custcat,',',''',''') + Char(39)) FROM lannedor_custhdr WHERE custcd=@CustCode  select @a='select CodeId,CodeDesc from lannedor_master_general where codetype=''PAYTYP'' AND codeID IN (' + @b + ')' exec( @a) -- @CustCode='CU0417'", s.Journal());
        }

        [Fact]
        public void C9_CustomerAndVendorNames()
        {
            s.Rows("lannedor_custhdr", new { custcd = "CU0417", CustName = "Arvo Traders" }, new { custcd = "CU0999", CustName = "Belco" });
            s.Rows("lannedor_vendor_hdr", new { vendorcode = "V0031", CustName = "Kiran Roadlines" });
            // Single confirms the CU0999 row is filtered out.
            Assert.Equal("Arvo Traders", s.Contract.GetCustomerName("CU0417").Rows.Cast<System.Data.DataRow>().Single()["CustName"]);
            Assert.Equal("Kiran Roadlines", s.Contract.GetVendorName("V0031").Rows[0]["CustName"]);
            // Customers alias custnm and vendors alias vendorname, so both tables answer under the
            // same CustName column.
            Assert.Contains("SELECT custnm AS CustName FROM lannedor_custhdr  WHERE custcd='CU0417'", s.Journal());
            Assert.Contains("SELECT vendorname AS CustName FROM lannedor_vendor_hdr  WHERE vendorcode='V0031'", s.Journal());
        }

        [Fact]
        public void C10_NextContractIdFollowsTheHighest()
        {
            s.Rows("lannedor_custcontract_hdr", new { Column1 = "CN0000000099" });
            // The seeded maximum CN0000000099 gives CN0000000100: the numeric part is incremented
            // by one and keeps its ten-digit width.
            Assert.Equal("CN0000000100", s.Contract.getCodeContractID());
            // Ids starting with P0, or eight characters or shorter, are excluded from the maximum.
            Assert.Contains("SELECT MAX(contractid) FROM lannedor_custcontract_hdr WHERE contractid NOT LIKE 'P0%' AND LEN(CONTRACTID)>8", s.Journal());
        }

        [Fact]
        public void C11_SundryFtlListsTheLocationRatesOfOneFtlType()
        {
            s.Rows("lannedor_custcontract_frtmatrix_ftlslabhdr",
                new { contractid = Cn, loc_reg = "L", trans_type = "3", ftltype = "FTL2", FromLoc = "DEL", toloc = "BOM", rate = 4500.0, TransMode = "3", FTL = "FTL2" },
                new { contractid = Cn, loc_reg = "L", trans_type = "3", ftltype = "FTL2", FromLoc = "DEL", toloc = "BOMW", rate = 4700.0, TransMode = "3", FTL = "FTL2" },
                new { contractid = Cn, loc_reg = "L", trans_type = "3", ftltype = "FTL3", FromLoc = "DEL", toloc = "BOM", rate = 6100.0, TransMode = "3", FTL = "FTL3" });
            // The BOM argument also matches BOMW because locations are prefix LIKE patterns, and
            // the ftltype filter drops the FTL3 row.
            var list = s.Contract.ListSundryFTL("L", "FTL2", Cn, "3", "DEL", "BOM");
            // Rates come back as text, so 4500.0 is expected as 4500.
            Assert.Equal(new[] { "4500", "4700" }, list.Select(f => f.rate));
            Assert.Equal("BOMW", list[1].toloc);
            Assert.Contains("SELECT CAST(srno AS int) AS srno,from_loccode as FromLoc,to_loccode as toloc,ftl1_trip_rate as rate,ftl1_trip_ratetype as ratetype,ftl1_trdays as trdays,trans_type as TransMode,"
                + "ftltype as FTL,ftltype AS OldFTLType,ContractId as contractid FROM dbo.lannedor_custcontract_frtmatrix_ftlslabhdr WHERE contractid='" + Cn + "' AND loc_reg='L'  AND trans_type='3'"
                + " AND from_loccode LIKE 'DEL%' AND to_loccode LIKE 'BOM%' AND ftltype='FTL2'", s.Journal());
        }

        [Fact]
        public void C11_SundryFtlByRegionShowsZoneNamesForAllModesAndTypes()
        {
            s.Rows("lannedor_custcontract_frtmatrix_ftlslabhdr", new { contractid = Cn, loc_reg = "R", from_loccode = "North", to_loccode = "West" });
            // Region R swaps the location codes for zone descriptions from the general master. The
            // LIKE filters then apply to those descriptions, so No and We match North and West.
            Assert.Equal("West", s.Contract.ListSundryFTL("R", "A", Cn, "A", "No", "We").Single().to_loccode);
            string zone = "(SELECT codedesc FROM lannedor_master_general WHERE codetype='ZONE' AND codeid=";
            Assert.Contains("SELECT CAST(srno AS int) AS srno," + zone + "from_loccode) AS from_loccode,CAST(srno AS int) AS srno," + zone + "to_loccode) AS to_loccode,ftl1_trip_rate as rate", s.Journal());
            // Mode A uses the contract's split mode list instead of one mode.
            Assert.Contains(" AND loc_reg='R'  AND trans_type in (SELECT * FROM dbo.Split((SELECT trans_type FROM LANNEDOR_CUSTCONTRACT_CHARGE WHERE contractid='" + Cn + "'),','))"
                + " AND " + zone + "from_loccode) LIKE 'No%' AND " + zone + "to_loccode) LIKE 'We%'", s.Journal());
            // FTL type A drops the ftltype filter entirely.
            Assert.DoesNotContain("ftltype='", s.Journal());
        }

        [Fact]
        public void C11_DefaultValueIsEmptyWhenTheRuleIsMissing()
        {
            s.Rows("lannedor_rules_docket", new { code = "FLAG_FTL_RATE", defaultvalue = "N" });
            Assert.Equal("N", s.Contract.GetDefaultValue("FLAG_FTL_RATE"));
            // A missing rule gives an empty string. The ISNULL default of Y applies only when a
            // matching row holds a null defaultvalue.
            Assert.Equal("", s.Contract.GetDefaultValue("FLAG_UNKNOWN"));
            Assert.Contains("SELECT ISNULL(defaultvalue,'Y') AS defaultvalue FROM lannedor_rules_docket WHERE code=@code -- @code='FLAG_UNKNOWN'", s.Journal());
        }

        [Fact]
        public void C11_NewContractHeaderTakesItsValuesAsParameters()
        {
            s.Contract.AddNewContract("CU0417", "P02", "01 Apr 2024", "31 Mar 2025", Cn);
            // startdate fills both Contract_Stdate and Contract_Effectdate, activeflag is the
            // literal Y, and both dates are passed as the text given.
            Assert.Contains("(contractid,custcode,contract_type,Contract_Eddate,Contract_Stdate,Contract_Effectdate,activeflag) VALUES(@ContarctID,@custcode,@Paybas,@enddate,@startdate,@startdate,'Y')"
                + " -- @ContarctID='" + Cn + "', @custcode='CU0417', @Paybas='P02', @enddate='31 Mar 2025', @startdate='01 Apr 2024'", s.Journal());
        }

        [Fact]
        public void C12_OdaDistanceSlabsAreSavedAndListed()
        {
            s.Contract.InsertODASlabHDR(Cn, "W", 150.75m, "ESS2", "11", "25");
            // Values here are inlined rather than parameterised: the minimum charge as a quoted
            // string, and ess from and to as bare numbers.
            string sql = "Insert into LANNEDOR_CUSTCONTRACT_ODAMATRIX_DISTHDR (contractid,  matrix_type, MIN_ODACHRG, ess_code, ess_from, ess_to) VALUES ('" + Cn + "','W','150.75', 'ESS2', 11, 25)";
            Assert.Contains(sql, s.Journal());
            // The @Request entry repeats the statement with every apostrophe doubled, which is
            // exactly what sql.Replace produces.
            Assert.Contains("@Request='" + sql.Replace("'", "''"), s.Journal());
            s.Rows("LANNEDOR_CUSTCONTRACT_ODAMATRIX_DISTHDR",
                new { ContractId = Cn, matrix_type = "W", MIN_ODACHRG = 150.75, ESS_code = "ESS2", ESS_from = 11, ESS_to = 25 },
                new { ContractId = Cn, matrix_type = "W", MIN_ODACHRG = 210.0, ESS_code = "ESS3", ESS_from = 26, ESS_to = 60 });
            var list = s.Contract.GetDistHdrList(Cn);
            Assert.Equal(new[] { "ESS2", "ESS3" }, list.Select(d => d.ESS_code));
            // MIN_ODACHRG 150.75 and ESS_to 60 come back as text.
            Assert.Equal(new[] { "150.75", "60" }, new[] { list[0].MIN_ODACHRG, list[1].ESS_to });
            Assert.Contains("select ContractId,Custcode,matrix_type,MIN_ODACHRG,ESS_code,ESS_from,ESS_to,contract_type from LANNEDOR_CUSTCONTRACT_ODAMATRIX_DISTHDR where ContractId='" + Cn + "' ", s.Journal());
        }

        [Fact]
        public void C13_TemplateMasterSaveIsTrueOnStatusOne()
        {
            s.Rows("USP_InsertCustconzonelocationtransmodewisemaster", new { STATUS = "1" });
            // The result is true when the procedure's row has STATUS 1, and the XML and location
            // code are passed as quoted literals.
            Assert.True(s.Contract.InsertCustcon_zonelocationtransmodewisemaster("<root><z>NORTH</z></root>", "DELB"));
            Assert.Contains("exec USP_InsertCustconzonelocationtransmodewisemaster '<root><z>NORTH</z></root>','DELB'", s.Journal());
        }

        [Fact]
        public void C13_TemplateMasterSaveIsFalseOnOtherStatusOrNoRow()
        {
            s.Rows("USP_InsertCustconzonelocationtransmodewisemaster", new { STATUS = "0" });
            Assert.False(s.Contract.InsertCustcon_zonelocationtransmodewisemaster("<root/>", "DELB"));
            // Seeding the procedure name with no rows checks that an empty result yields false
            // rather than an exception.
            s.Rows("USP_InsertCustconzonelocationtransmodewisemaster");
            Assert.False(s.Contract.InsertCustcon_zonelocationtransmodewisemaster("<root/>", "DELB"));
        }
    }
}
