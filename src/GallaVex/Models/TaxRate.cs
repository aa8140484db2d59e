/*
 * Holds a Date with five rates as doubles: ServiceTaxRate, EduCessRate, HEduCessRate, SbcRate and
 * KKCRate.
 */
using System;

namespace GallaVex.Models
{
    public class TaxRate
    {
        public DateTime Date { get; set; }
        public double ServiceTaxRate { get; set; }
        public double EduCessRate { get; set; }
        public double HEduCessRate { get; set; }
        public double SbcRate { get; set; }
        public double KKCRate { get; set; }
    }
}
