/*
 * API shape of one approval step on a compensation request: step number, signer, Approved code,
 * signature date, time and comment, and reassignment details. It links back to the parent request
 * API model and adds user and status lookups and attached files. Two read-only properties are
 * derived from other fields: the parent's request date as text, and whether an inverse comment
 * exists.
 */
using Models.Base;
using Models.BasicData;
using Models.Common;
using Models.Personal;
using Models.WorkFlow.ApiDto;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class CompensationRequestForADayOfRestSignatureApiModel
    {
        public long CompensationRequestForADayOfRestSignatureId { get; set; }
        public long CompensationRequestForADayOfRestId { get; set; }
        public int StepNumber { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// Approved is a byte code, the same type as the approval codes on the parent request.
        /// </summary>
        public byte Approved { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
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
        public int EmployeeCode { get; set; }
        public int? UserTypeCode { get; set; }
        public string SignatureCommentInverse { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// This returns an empty string when no parent request is attached. Otherwise it formats
        /// the parent's RequestDate as yyyy-MM-dd. No culture is passed, so the current thread
        /// culture's calendar applies.
        /// </summary>
        public string RequestDateStr
        {
            get
            {
                if (CompensationRequestForAdayOfRest != null)
                {
                    return CompensationRequestForAdayOfRest.RequestDate.ToString("yyyy-MM-dd");
                }
                return "";
            }
        }
        public bool FromSaveIndex { get; set; }
        public List<ApiRequestSignaturesFileModel> RequestSignaturesFiles { get; set; }

        /// <summary>
        /// This is a back reference to the parent request, whose own signature list holds the API
        /// form of these rows.
        /// </summary>
        public virtual CompensationRequestForADayOfRestApiModel CompensationRequestForAdayOfRest { get; set; }

        public SecurityUserModel UserCodeNavigation { get; set; }

        public ApiRequestStatusModel WfRequestStatus { get; set; }

        /// <summary>
        /// IsInverse is true for any non-null, non-empty comment, including whitespace only, and
        /// false for null or "".
        /// </summary>
        public bool IsInverse
        {
            get
            {
                if (string.IsNullOrEmpty(SignatureCommentInverse))
                {
                    return false;
                }
                return true;
            }
        }
    }
}
