/*
 * A flat row for grids that merges a fingerprint request's signature fields with fields of the
 * request itself, such as status, direction, department approval and edit flags. Every member is a
 * plain settable property except IsInverse and RequestTimeFormatted, which are computed from other
 * members on each read.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class FingerPrintRequestSignatureGridModel
    {
        public long FingerPrintRequestSignatureId { get; set; }
        public long FingerPrintRequestId { get; set; }
        public int StepNumber { get; set; }
        public int UserId { get; set; }
        public byte Approved { get; set; }
        public DateTime? SignatureDate { get; set; }
        public string SignatureTime { get; set; }
        public string SignatureComment { get; set; }
        public int? Turn { get; set; }
        public string SignatureDateHijri { get; set; }
        public int? OldUserCode { get; set; }
        public int? ChangedBy { get; set; }
        public DateTime? ChangeDate { get; set; }
        public string UserName { get; set; }
        public string ApprovalName { get; set; }
        public string Email { get; set; }
        public int? UserTypeCode { get; set; }
        public string SignatureCommentInverse { get; set; }
        public string EmployeeName { get; set; }
        public byte MainType { get; set; }
        public int EmployeeId { get; set; }
        /// <summary>
        /// Checks only for null or empty. A comment of spaces still counts as inverse.
        /// </summary>
        public bool IsInverse
        {
            get
            {
                if (string.IsNullOrEmpty(this.SignatureCommentInverse))
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// The escaped format string reaches TimeSpan formatting as hh\:mm, and the backslash is
        /// needed there to emit a literal colon. "hh" is the hours component, 00 to 23, and days
        /// are dropped. So 9 hours 30 minutes shows "09:30", 1 day 2 hours 5 minutes shows "02:05",
        /// and the default TimeSpan shows "00:00".
        /// </summary>
        public string RequestTimeFormatted
        {
            get
            {
                return string.Format("{0:hh\\:mm}", RequestTime);
            }
        }
        public int RecordAddBy { get; set; }
        public DateTime RecordAddDate { get; set; }
        public byte DepartmentApproval { get; set; }
        public string RequestStatusName { get; set; }
        public long? CancelRequestNumber { get; set; }
        public DateTime RequestDate { get; set; }
        public bool? Closed { get; set; }
        public byte Direction { get; set; }
        public string DepartmentApprovalName { get; set; }
        public int SignatureApprove { get; set; }
        public string Notes { get; set; }
        public int? FingerPrintTypeCode { get; set; }
        public string UserPendingName { get; set; }
        public string AddByName { get; set; }
        public bool HaveAnyApproval { get; set; }
        public string Comment { get; set; }
        public bool TrackCanceledExist { get; set; }
        public bool CantEdit { get; set; }
        public bool IsEdit { get; set; }
        public string FingerPrintTypeName { get; set; }
        /// <summary>
        /// The source value for RequestTimeFormatted. An unset row formats as "00:00".
        /// </summary>
        public TimeSpan RequestTime { get; set; }
    }
}
