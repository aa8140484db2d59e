/*
 * Bundles charge settings and an outcome as plain properties; DeclareValue is held as a string
 * while FOVRate and FOVCharged are doubles defaulting to zero.
 */
namespace GallaVex.Models
{
    public class FOVCharge
    {
        public string ChargeRule { get; set; }
        public string BaseCode { get; set; }
        public string FlagFOV { get; set; }
        public string ContractID { get; set; }
        public string RiskType { get; set; }
        public string DeclareValue { get; set; }
        public double FOVRate { get; set; }
        public double FOVCharged { get; set; }
        public string FOVRateType { get; set; }
    }
}
