/*
 * Represents one signer's step on a request, with the step number, the user, the approval byte,
 * the signature date and time, and comments. The date text and the IsInverse flag are computed on
 * read and never stored. RequestDateStr and RecordAddDateStr read through
 * FingerPrintRequestCodeNavigation, so they give empty strings until that navigation is filled.
 * The class implements IAuditModel, which no other signature model in this set does.
 */
using Models.Base;
using Models.BasicData;
using Models.Common;
using Models.WorkFlow.ApiDto;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class ApiFingerPrintRequestSignatureModel : IAuditModel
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
        public string PositionName { get; set; }
        public string ApprovalName { get; set; }
        public string Email { get; set; }
        public int? UserTypeCode { get; set; }
        public string SignatureCommentInverse { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// Formats the linked request's RequestDate as four-digit year, month and day joined by
        /// hyphens. No format provider is passed, so the current thread culture's calendar applies.
        /// </summary>
        public string RequestDateStr
        {
            get
            {
                if (FingerPrintRequestCodeNavigation != null)
                {
                    return FingerPrintRequestCodeNavigation.RequestDate.ToString("yyyy-MM-dd");
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Uses the same pattern and null rule as RequestDateStr, but reads RecordAddDate.
        /// </summary>
        public string RecordAddDateStr
        {
            get
            {
                if (FingerPrintRequestCodeNavigation != null)
                {
                    return FingerPrintRequestCodeNavigation.RecordAddDate.ToString("yyyy-MM-dd");
                }
                return string.Empty;
            }
        }
        public virtual SecurityUserModel UserCodeNavigation { get; set; }
        /// <summary>
        /// Both date-string properties depend on this navigation. When it is not loaded, they
        /// return string.Empty rather than throwing.
        /// </summary>
        public virtual ApiFingerPrintRequestModel FingerPrintRequestCodeNavigation { get; set; }
        public virtual ApiRequestStatusModel WfRequestStatus { get; set; }
        /// <summary>
        /// True when SignatureCommentInverse holds any character, including whitespace only. Both
        /// null and an empty string give false.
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
    }
}
