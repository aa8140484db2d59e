/*
 * Holds tax inputs and results as settable properties with no logic; standard and applied rates
 * sit in separate properties, and amounts are stored, not derived, so nothing keeps ServiceTax
 * consistent with SubTotal and STaxRate.
 */
using System;

namespace GallaVex.Models
{
    public class DocketServiceTax
    {
        /// <summary>
        /// DateTime is a non-nullable struct, so an unset Date reads as DateTime.MinValue.
        /// </summary>
        public DateTime Date { get; set; }
        public string ServiceType { get; set; }
        public string TransMode { get; set; }
        public string StaxPayer { get; set; }
        public double SubTotal { get; set; }
        public double ExceedAmount { get; set; }
        public double StdSTaxRate { get; set; }
        public double StdEduCessRate { get; set; }
        public double StdHEduCessRate { get; set; }
        public double STaxRate { get; set; }
        public double EduCessRate { get; set; }
        public double HEduCessRate { get; set; }
        public double SbcRate { get; set; }
        public double KKCRate { get; set; }
        public double ServiceTax { get; set; }
        public double SBCess { get; set; }
        public double KKCAmount { get; set; }
        public double EduCess { get; set; }
        public double HEduCess { get; set; }
    }
}
