/*
 * Holds two optional service charge rates for one year and period, with a month label.
 */
using System;

namespace Models.Dashboard.Payroll
{
    public class ServiceChargeRatesModel
    {
        public short PYear { get; set; }
        public byte Period { get; set; }

        public string MonthName { get; set; }
        /// <summary>
        /// Either rate can be null when it has no value for that period.
        /// </summary>
        public Nullable<decimal> PerForG { get; set; }

        public Nullable<decimal> PerForNG { get; set; }
    }
}
