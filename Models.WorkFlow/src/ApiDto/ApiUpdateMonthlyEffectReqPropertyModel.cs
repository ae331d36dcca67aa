/*
 * Holds a monthly effect's amount with its payroll year, period, cost center and closing number,
 * and records who created it and when.
 */
using System;

namespace Models.WorkFlow.ApiDto
{
    public class ApiUpdateMonthlyEffectReqPropertyModel
    {
        /// <summary>
        /// Amount, CreatedBy and CreationDate are non-nullable, so an unset value reads as 0 or
        /// DateTime.MinValue, never null.
        /// </summary>
        public double Amount { get; set; }
        public short? PYEAR { get; set; }
        public byte? Period { get; set; }
        public string CostCenter { get; set; }
        public byte? ClosingNumber { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public bool fromSaveIndex { get; set; }
    }

}
