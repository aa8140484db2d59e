/*
 * Heads a customer contract: name, customer code, contract id, active flag and status, two pairs
 * of start and end dates, an effective date, image path and contract type.
 */
namespace GallaVex.Models
{
    public class lannedor_custcontract_hdr
    {
        public string Name { get; set; }
        public string Custcode { get; set; }
        public string ContractId { get; set; }
        public string activeflag { get; set; }
        public string Status { get; set; }
        public string Nstartdate { get; set; }
        public string Nenddate { get; set; }
        public string Image_Path { get; set; }
        /// <summary>
        /// Contract_Type and contracttype are distinct properties, and each is filled only from a
        /// column of its own name.
        /// </summary>
        public string Contract_Type { get; set; }
        public string contracttype { get; set; }
        public string Contract_Stdate { get; set; }
        public string Contract_Eddate { get; set; }
        public string Contract_Effectdate { get; set; }
    }
}
