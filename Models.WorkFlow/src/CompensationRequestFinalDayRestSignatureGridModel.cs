/*
 * Holds one row of the rest-day compensation signature grid as flat values: the signature step,
 * the employee and request it belongs to, and the factor and compensation results. It carries no
 * validation or display attributes, so none of the checks on the API and table models apply to it.
 */
namespace Models.WorkFlow
{
    using System;

    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class CompensationRequestFinalDayRestSignatureGridModel
    {
        public long CompensationRequestFinalDayRestSignatureId { get; set; }
        public long CompensationRequestForADayOfRestId { get; set; }
        public int StepNumber { get; set; }
        public int UserId { get; set; }
        public byte Approved { get; set; }
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// A plain DateTime with no format attribute, so its display format is left to whatever
        /// renders the grid.
        /// </summary>
        public DateTime RequestDate { get; set; }
        public string CompensationType { get; set; }
        public double Factor { get; set; }
        public string FactorTypeName { get; set; }
        public string RequestStatusName { get; set; }
        public byte MainType { get; set; }
        public byte DepartmentApproval { get; set; }
        public byte FinalApproval { get; set; }
        public bool? Closed { get; set; }
        public double? CompensationDayAfterFactor { get; set; }
        public double? CompensationBalanceAfterFactor { get; set; }
        public double? CompensationMoneyAfterFactor { get; set; }
        public double? CompensationOverTimeAfterFactor { get; set; }
        public string CostCenter { get; set; }
        public DateTime RecordAddDate { get; set; }
        public int AllowanceType { get; set; }
        public string SignatureComment { get; set; }
    }
}
