/*
 * Holds one employee's loan figures: amount, total, unpaid remainder and closed flag.
 */
using System;

namespace Models.Dashboard.Payroll
{
    public class MonthlyLoansModel
    {
        public int EmployeeCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Closed can be true, false or null. Code reading it must decide how to treat null.
        /// </summary>
        public Nullable<bool> Closed { get; set; }

        public decimal Total { get; set; }

        public decimal NotPaid { get; set; }
    }
}
