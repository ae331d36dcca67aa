/*
 * Flat row for listing penalty request signatures, with employee, position, penalty and status
 * names; IsInverse here is a plain settable flag, not worked out from a comment as in
 * ApiPenaltyRequestSignatureModel.
 */
using System;

namespace Models.WorkFlow
{
    public class PenaltyRequestSignatureGridModel
    {
        public int PenaltyRequestSignatureCode { get; set; }
        public int PenaltyRequestCode { get; set; }
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public string PositionName { get; set; }
        public string PenaltyName { get; set; }
        public DateTime PenaltyDate { get; set; }
        public string RequestStatusName { get; set; }
        public byte MainType { get; set; }
        public string SignatureComment { get; set; }
        public byte DepartmentApproval { get; set; }
        public bool IsInverse { get; set; }
        public byte Approved { get; set; }
    }
}
