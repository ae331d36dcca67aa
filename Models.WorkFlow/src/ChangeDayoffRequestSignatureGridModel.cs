/*
 * Flat row for a grid of change-day-off request signatures, joining request details with one
 * signature's approval value, identifier and comment.
 */
using System;

namespace Models.WorkFlow
{
    public class ChangeDayoffRequestSignatureGridModel
    {
        public long? ChangeDayoffRequestId { get; set; }
        public int EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public byte DepartmentApproval { get; set; }
        public string DepartmentApprovalName { get; set; }
        public DateTime RecordAddDate { get; set; }
        public DateTime RequestDate { get; set; }
        public string Notes { get; set; }
        public bool HaveAnyApproval { get; set; }
        public int SignatureApprove { get; set; }
        public long ChangeDayoffRequestSignatureId { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// Stored here as a plain flag, whereas the signature entity derives IsInverse from a
        /// non-empty inverse comment.
        /// </summary>
        public bool IsInverse { get; set; }
        public byte MainType { get; set; }
    }
}
