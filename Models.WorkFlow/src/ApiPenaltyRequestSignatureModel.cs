/*
 * Carries one signature step on a penalty request for API use: the stored signature columns, names
 * and discount figures for display, and navigation objects to the user, the parent penalty request
 * and its status. Two read-only properties are worked out on each read. PenaltyDateStr comes from
 * the parent request's date and IsInverse from SignatureCommentInverse, so neither holds state of
 * its own and both depend on the other properties being set first. Unlike
 * PenaltyRequestSignatureModel, it has no table mapping attributes.
 */
using Models.Base;
using Models.Common;
using Models.WorkFlow.ApiDto;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class ApiPenaltyRequestSignatureModel : IAuditModel
    {
        public int PenaltyRequestSignatureCode { get; set; }
        public int PenaltyRequestCode { get; set; }
        public int UserCode { get; set; }
        public int StepNumber { get; set; }
        public byte Approved { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public Nullable<System.DateTime> SignatureDate { get; set; }
        public string SignatureTime { get; set; }
        public string SignatureComment { get; set; }
        public Nullable<int> Turn { get; set; }
        public string SignatureDateHijri { get; set; }
        public Nullable<int> OldUserCode { get; set; }
        public int? ChangedBy { get; set; }
        public DateTime? ChangeDate { get; set; }
        public Nullable<short> PenaltyCode { get; set; }


        public string UserName { get; set; }
        public string ApprovalName { get; set; }
        public Nullable<int> PenaltyRepeat { get; set; }
        public Nullable<decimal> DiscountByDay { get; set; }
        public Nullable<decimal> DiscountByValue { get; set; }
        public Nullable<bool> MovePenaltyToNextMonth { get; set; }
        public Nullable<decimal> DiscountByDayNextMonth { get; set; }
        public Nullable<decimal> DiscountByValueNextMonth { get; set; }
        public Nullable<int> UserTypeCode { get; set; }
        public string SignatureCommentInverse { get; set; }
        public string EmployeeName { get; set; }

        public bool FromSaveIndex { get; set; }
        /// <summary>
        /// Returns the parent request's PenaltyDate as four-digit year, month and day joined by
        /// hyphens, or an empty string when WFPenaltyRequestNavigation is null.
        /// </summary>
        public string PenaltyDateStr
        {
            get
            {
                if (WFPenaltyRequestNavigation != null)
                {
                    return WFPenaltyRequestNavigation.PenaltyDate.ToString("yyyy-MM-dd");
                }
                return "";
            }
        }
        /// <summary>
        /// True for any non-empty SignatureCommentInverse, including one made only of spaces; null
        /// or empty gives false.
        /// </summary>
        public bool IsInverse
        {
            get
            {
                if (String.IsNullOrEmpty(SignatureCommentInverse)) return false;
                return true;
            }
        }
        #region Navigation
        public virtual SecurityUserModel SecurityUserNavigation { get; set; }
        public virtual ApiPenaltyRequestModel WFPenaltyRequestNavigation { get; set; }
        public virtual ApiRequestStatusModel WFRequestStatusNavigation { get; set; }
        #endregion
    }
}
