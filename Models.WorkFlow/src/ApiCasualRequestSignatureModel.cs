/*
 * Carries one approval signature on a casual request for API use: who signed, at which step, the
 * outcome, when it was signed and any inverse comment. SetFactorBeforeSaveSig stamps the signer
 * and time before saving. Read-only properties turn the linked request's dates into yyyy-MM-dd
 * strings for display.
 */
using Models.Base;
using Models.Common;
using Models.WorkFlow.ApiDto;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class ApiCasualRequestSignatureModel :IAuditModel
    {
        /// <summary>
        /// Sets the signature date, a 24-hour time text and the Hijri date from the client clock,
        /// records the current user as signer and resets Turn to 1 whatever it held before. For
        /// example, a client time of 14:05:09 becomes SignatureTime "14:05:09". The approval
        /// outcome and comment are left untouched.
        /// </summary>
        public void SetFactorBeforeSaveSig(
                  DateTime clientDateTime
                , string dateHijri
                , int currentUserCode
            , int requestType
                )
        {
            SignatureDate = clientDateTime;
            SignatureTime = clientDateTime.ToString("HH:mm:ss");
            SignatureDateHijri = dateHijri;
            UserCode = currentUserCode;
            Turn = 1;
        }

        /*properties generated from db table */
        public int CasualRequestSignatureCode { get; set; }

        public int CasualRequestCode { get; set; }

        public int UserCode { get; set; }

        public int StepNumber { get; set; }

        public byte Approved { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? SignatureDate { get; set; }

        public string SignatureTime { get; set; }

        public string SignatureComment { get; set; }
        #region navigation
        public string EventFromDateStr
        {
            get
            {
                // Each date string falls back to an empty string when no request is linked, so
                // bindings get text instead of an exception on the null navigation.
                if (WF_CasualRequest != null)
                {
                    return WF_CasualRequest.EventDateFrom.ToString("yyyy-MM-dd");
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string EventToDateStr
        {
            get
            {
                if (WF_CasualRequest != null)
                {
                    // A missing end date becomes DateTime.MinValue through GetValueOrDefault, so
                    // this returns 0001-01-01 rather than an empty string.
                    return WF_CasualRequest.EventDateTo.GetValueOrDefault().ToString("yyyy-MM-dd");
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string CreationDateStr
        {
            get
            {
                if (WF_CasualRequest != null)
                {
                    return WF_CasualRequest.CreationDate.ToString("yyyy-MM-dd");
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public virtual SecurityUserModel SecurityUser { get; set; }
        public virtual CasualRequestModel WF_CasualRequest { get; set; }
        public virtual ApiRequestStatusModel WF_RequestStatus { get; set; }
        #endregion
        /* eof properties generated from db table */
        public int? Turn { get; set; }

        public string SignatureDateHijri { get; set; }

        public int? OldUserCode { get; set; }

        public int? ChangedBy { get; set; }

        public DateTime? ChangeDate { get; set; }

        public string UserName { get; set; }

        public string ApprovalName { get; set; }

        public int? UserTypeCode { get; set; }

        public string SignatureCommentInverse { get; set; }
        /// <summary>
        /// True whenever SignatureCommentInverse holds any text, whitespace only included; null or
        /// empty gives false.
        /// </summary>
        public bool IsInverse
        {
            get
            {
                if (string.IsNullOrEmpty(SignatureCommentInverse))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
    }
}
