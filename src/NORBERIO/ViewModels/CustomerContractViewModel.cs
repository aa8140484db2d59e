/*
 * Gathers what a customer contract screen works with: the contract header, charges, FOV matrices,
 * service charges, charge constraints, single-slab and slab-wise freight matrices, fleet contract
 * people, secondary contract headers, handling charges, locations and zone-transmode-wise masters.
 * Most groups come as one record plus a List of the same type, so a form can edit the single item
 * while a grid shows the list. Every type is qualified with GallaVex.Models. Nothing is
 * initialised here, so each list stays null until a caller assigns it.
 */
using System.Collections.Generic;
using System.Web;

namespace NORBERIO.ViewModels
{
    /// <summary>
    /// Class represents Customer Contract ViewModel class which contains properties
    /// </summary>
    public class CustomerContractViewModel
    {

        public List<GallaVex.Models.lannedor_custcontract_hdr> ListCustContract { get; set; }
        public GallaVex.Models.lannedor_custcontract_hdr CustomerContract { get; set; }
        //For Charges

        public GallaVex.Models.lannedor_custcontract_charge CustomerCharge { get; set; }

        //For FOVMatrix


        public List<GallaVex.Models.lannedor_custcontract_fovmatrix> ListcustcontractMatrix { get; set; }
        /// <summary>
        /// ListcustcontractMatrixOwner has the same element type as ListcustcontractMatrix, so its
        /// rows are told apart only by the list that holds them.
        /// </summary>
        public List<GallaVex.Models.lannedor_custcontract_fovmatrix> ListcustcontractMatrixOwner { get; set; }
        public GallaVex.Models.lannedor_custcontract_fovmatrix CustContMatrix { get; set; }
        //End FOV

        //Freight Matrix

        public GallaVex.Models.lannedor_custcontract_servicecharges CustServiceChrg { get; set; }

        public List<GallaVex.Models.Lannedor_Master_General> ListMGeneral { get; set; }
        public List<GallaVex.Models.lannedor_master_charge> Listcharge { get; set; }

        public List<GallaVex.Models.lannedor_custcontract_charge_constraint> ListContraint { get; set; }

        public GallaVex.Models.lannedor_custcontract_charge_constraint chargeContraint { get; set; }

        public List<GallaVex.Models.Lannedor_CustContract_FRTMatrix_SingleSlab> ListsingleSlab { get; set; }
        public GallaVex.Models.Lannedor_CustContract_FRTMatrix_SingleSlab CustsingleSlab { get; set; }

        //Slab Wise
        public List<GallaVex.Models.lannedor_custcontract_frtmatrix_slabhdr> Listslabhdr { get; set; }
        public GallaVex.Models.lannedor_custcontract_frtmatrix_slabhdr Custslabhdr { get; set; }


        public List<GallaVex.Models.Lannedor_Fleet_Contract_People> ContractPepoleList { get; set; }

        public GallaVex.Models.Lannedor_Fleet_Secondary_Contract_Hdr SecondryConthdr { get; set; }
        public List<GallaVex.Models.Lannedor_Fleet_Secondary_Contract_Hdr> ListSecondryContract { get; set; }
        /// <summary>
        /// Listslabhdr, ListslaODAbhdr and ListMatrixCharge all hold
        /// lannedor_custcontract_frtmatrix_slabhdr, so what a row means comes from the property it
        /// sits in, not from its type.
        /// </summary>
        public List<GallaVex.Models.lannedor_custcontract_frtmatrix_slabhdr> ListslaODAbhdr { get; set; }

        public List<GallaVex.Models.lannedor_custcontract_frtmatrix_slabhdr> ListMatrixCharge { get; set; }

        /// <summary>
        /// Loading and unloading charges share lannedor_HandlingCharge and are told apart here only
        /// by the list they sit in.
        /// </summary>
        public List<GallaVex.Models.lannedor_HandlingCharge> ListLoading { get; set; }

        public List<GallaVex.Models.lannedor_HandlingCharge> ListUnloading { get; set; }
        public List<GallaVex.Models.lannedor_location> RegionList { get; set; }

        /// <summary>
        /// Here this is a nullable decimal, while ReportsViewModel.LocLevel is a string, so moving
        /// the value between the two needs an explicit conversion.
        /// </summary>
        public decimal? LocLevel { get; set; }
        public List<GallaVex.Models.lannedor_custcontract_servicecharges> ListCustServiceChrg { get; set; }

        public string BaseLoccode { get; set; }

        public List<GallaVex.Models.Oblelin_Custcontract_locaton_zone_transmode_wise_master> ListCCLZTWM { get; set; }
        public GallaVex.Models.Oblelin_Custcontract_locaton_zone_transmode_wise_master ObjCCLZTWM { get; set; }

    }
}
