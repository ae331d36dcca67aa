/*
 * Flat row shape for listing compensation requests in a grid. It holds scalar values that match
 * the full request models plus display strings such as status, employee, compensation type and
 * factor type names, with no validation attributes, navigation objects or logic.
 */
using System;

namespace Models.WorkFlow
{
    public class CompensationRequestForADayOfRestGridModel
    {
        public long? CompensationRequestForADayOfRestId { get; set; }
        public int EmployeeCode { get; set; }
        public byte DepartmentApproval { get; set; }
        public DateTime RequestDate { get; set; }
        public string RequestStatusName { get; set; }

        public int AllowanceType { get; set; }
        public DateTime RecordAddDate { get; set; }
        public double Factor { get; set; }
        public bool? Closed { get; set; }
        /// <summary>
        /// MainType and FinalApproval are byte codes with the same names and types as the fields on
        /// the full request models.
        /// </summary>
        public byte MainType { get; set; }
        public byte FinalApproval { get; set; }
        public double? BalanceFactor { get; set; }
        public byte? BalanceFactorTypeCode { get; set; }
        public bool TrackCanceledExist { get; set; }
        public bool IsEdit { get; set; }
        public bool HaveAnyApproval { get; set; }
        public string FinalApprovalName { get; set; }
        public int RecordAddBy { get; set; }
        public string FinalApprovalState { get; set; }
        public string UserPendingName { get; set; }
        public string CompensationType { get; set; }
        public string EmployeeName { get; set; }
        public string FactorTypeName { get; set; }
    }
}
