/*
 * Gathers the header and detail records for many kinds of branch expense entry in one object:
 * electricity, other and fixed office costs, travel, detention, market vehicle, driver incentive,
 * conveyance, food, handling and disputed tripsheet amounts. It also carries account details,
 * three decimal rates and several selection numbers. Most expense kinds appear as one HDR object
 * plus a List of matching DET rows, so the header and its lines are filled side by side. Nothing
 * is initialised: reference-typed properties stay null until set, numeric ones start at zero, and
 * the dates start at DateTime.MinValue.
 */
using OBLELIN.Models;
using NORBERIO.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace NORBERIO.ViewModels
{
    /// <summary>
    /// Class represents ExpensesEntryModule class which contains properties
    /// </summary>
    public class ExpensesEntryModule
    {
        public NORBERIO.Models.OBLELIN_Branch_Electricity_Expenses_HDR Elec_Expense_HDR { get; set; }
        public List<NORBERIO.Models.OBLELIN_Branch_Electricity_Expenses_DET> List_Elec_Expense_DET { get; set; }
        public NORBERIO.Models.OBLELIN_Branch_Office_Expenses_Other_HDR Office_Other_Expense_HDR { get; set; }
        public List<NORBERIO.Models.OBLELIN_Branch_Office_Expenses_Other_DET> List_Office_Other_Expense_DET { get; set; }
        public NORBERIO.Models.OBLELIN_Branch_Office_Expenses_Fixed_HDR Office_Fixed_Expense_HDR { get; set; }
        public List<NORBERIO.Models.OBLELIN_Branch_Office_Expenses_Fixed_DET> List_Office_Fixed_Expense_DET { get; set; }

        public NORBERIO.Models.OBLELIN_Branch_Travelling_Tour_HDR Trave_Tour_Expense_HDR { get; set; }
        public NORBERIO.Models.OBLELIN_Branch_Travelling_Tour_DET Trave_Tour_Expense_DET { get; set; }
        /// <summary>
        /// Travel tour has one single DET object plus six DET lists of the same type; Fare,
        /// Conveyance, Bo_Lo, Food and Other rows are kept apart only by the list that holds them.
        /// </summary>
        public List<NORBERIO.Models.OBLELIN_Branch_Travelling_Tour_DET> List_Trave_Tour_Expense_DET { get; set; }
        public List<NORBERIO.Models.OBLELIN_Branch_Travelling_Tour_DET> List_Fare_Trave_Tour_Expense_DET { get; set; }
        public List<NORBERIO.Models.OBLELIN_Branch_Travelling_Tour_DET> List_Conveyance_Trave_Tour_Expense_DET { get; set; }
        public List<NORBERIO.Models.OBLELIN_Branch_Travelling_Tour_DET> List_Bo_Lo_Trave_Tour_Expense_DET { get; set; }
        public List<NORBERIO.Models.OBLELIN_Branch_Travelling_Tour_DET> List_Food_Trave_Tour_Expense_DET { get; set; }
        public List<NORBERIO.Models.OBLELIN_Branch_Travelling_Tour_DET> List_Other_Trave_Tour_Expense_DET { get; set; }

        public NORBERIO.Models.OBLELIN_Detention_Expense_HDR Detension_Expense_HDR { get; set; }
        public List<NORBERIO.Models.OBLELIN_Detention_Expense_DET> List_Detension_Expense_DET { get; set; }
        public NORBERIO.Models.OBLELIN_MarketVehicleCharges_Expence_HDR MarketVehicleCharges_Expence_HDR { get; set; }
        public List<NORBERIO.Models.OBLELIN_MarketVehicleCharges_Expence_DET> List_MarketVehicle_Expence_DET { get; set; }
        /// <summary>
        /// Uses the same element type as ElectricMaster.ListCEOGD, so rows can pass between the two
        /// view models without conversion.
        /// </summary>
        public List<NORBERIO.Models.OBLELIN_Elect_Office_Godown_Details> List_Elect_AddressDetail { get; set; }
        /// <summary>
        /// CPEE_HDR and ListCPEE_HDR share one header type, and ListCPEE_DET holds the lines;
        /// TeaExpBranchUserWise reuses the first two names for a different type.
        /// </summary>
        public NORBERIO.Models.OBLELIN_Branch_Expenses_EntryHDR CPEE_HDR { get; set; }
        public List<NORBERIO.Models.OBLELIN_Branch_Expenses_EntryHDR> ListCPEE_HDR { get; set; }
        public List<NORBERIO.Models.OBLELIN_Branch_Expenses_EntryDET> ListCPEE_DET { get; set; }

        /// <summary>
        /// WAD and WADListing come from OBLELIN.Models, unlike the NORBERIO.Models types around
        /// them.
        /// </summary>
        public List<OBLELIN.Models.Lannedor_Account_Details> WADListing { get; set; }
        public OBLELIN.Models.Lannedor_Account_Details WAD { get; set; }

        /// <summary>
        /// These rates are 0m when never set, so any amount multiplied by an unset rate comes out
        /// as zero.
        /// </summary>
        public decimal HdnServiceTaxRate { get; set; }
        public decimal HdnEduCessRate { get; set; }
        public decimal HdnHEduCessRate { get; set; }
        /// <summary>
        /// These ints read 0 when unset, which cannot be told apart from an explicit zero.
        /// </summary>
        public int ID { get; set; }
        public int Type2 { get; set; }
        public int SubType { get; set; }

        public int Approve_Account_Type { get; set; }
        public DateTime ApprovedDate { get; set; }
        public DateTime BR_Date { get; set; }
        public int ExpanceType { get; set; }
        /// <summary>
        /// DriverID is a decimal, unlike the int ID above.
        /// </summary>
        public decimal DriverID { get; set; }
        public string NameofDriver { get; set; }
        /// <summary>
        /// These types carry no namespace and resolve through the OBLELIN.Models and
        /// NORBERIO.Models using directives at the top.
        /// </summary>
        public OBLELIN_DriverIncentiveTSP_Expense_HDR Driver_TSP_Expense_HDR { get; set; }
        public List<OBLELIN_DriverIncentiveTSP_Expense_DET> List_Driver_TSP_Expense_DET { get; set; }
        public OBLELIN_Conveyance_Expense_HDR Conveyance_Expense_HDR { get; set; }
        public List<OBLELIN_Conveyance_Expense_DET> List_Conveyance_DET { get; set; }
        public OBLELIN_Food_Expense_HDR Food_Expense_HDR { get; set; }
        public List<OBLELIN_Food_Expense_DET> List_Food_DET { get; set; }
        public OBLELIN_HandlingLoading_Unloading_Expence_HDR Handling_Expence_HDR { get; set; }
        public List<OBLELIN_HandlingLoading_Unloading_Expence_DET> List_Handling_Expence_DET { get; set; }
        public OBLELIN_Tripsheet_Disputed_Amount_HDR Tripsheet_HDR { get; set; }
        public List<OBLELIN_Tripsheet_Disputed_Amount_DET> List_Tripsheet_DET { get; set; }

        /// <summary>
        /// Advance entries come only as a list, with no single-record companion.
        /// </summary>
        public List<OBLELIN_BR_Advance_Entry> List_BR_Adv { get; set; }

        /// <summary>
        /// A master list plus one selected master record, the same one-and-many pattern as
        /// WADListing and WAD.
        /// </summary>
        public List<NORBERIO.Models.OBLELIN_DriverIncentiveTSP_Expense_Master>List_CDITEM { get; set; }
        public NORBERIO.Models.OBLELIN_DriverIncentiveTSP_Expense_Master CDITEM { get; set; }

    }
}
