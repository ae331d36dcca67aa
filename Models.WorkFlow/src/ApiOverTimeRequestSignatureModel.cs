/*
 * Represents one overtime request signature step, with the step, user, approval and comment
 * fields, plus values read through the linked overtime request. The getters turn
 * OverTimeRequestCodeNavigation's nullable dates into yyyy-MM-dd text and its nullable Cost into a
 * rounded double. A missing navigation or a null value gives an empty string or 0 instead of an
 * exception. This class does not implement IAuditModel, and its navigation properties are not
 * virtual.
 */
using Models.Base;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public  class ApiOverTimeRequestSignatureModel
    {
        public long OverTimeRequestSignatureId { get; set; }
        public long OverTimeRequestId { get; set; }
        public int StepNumber { get; set; }
        public int UserId { get; set; }
        public byte Approved { get; set; }

        /// <summary>
        /// The DisplayFormat pattern takes effect only where display or editor templates render
        /// SignatureDate. The string getters below format their dates separately.
        /// </summary>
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
        public string RequestFileName { get; set; }
        public int EmployeeCode { get; set; }
        public int? UserTypeCode { get; set; }
        public string SignatureCommentInverse { get; set; }
        public string EmployeeName { get; set; }

        /// <summary>
        /// Display names for TotalHours and IsDuplicatedRequest come from OverTimeRequestRes
        /// resource keys. The values themselves are set from outside.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "LabelTotalWorkingHours")]
        public double? TotalHours { get; set; }

        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "IsDuplicatedRequestLabel")]
        public bool IsDuplicatedRequest { get; set; }

        /// <summary>
        /// Both null checks must pass before formatting, because RequestDate is nullable here. A
        /// missing navigation and a missing date both produce string.Empty.
        /// </summary>
        public string RequestDateStr
        {
            get
            {
                if (OverTimeRequestCodeNavigation != null)
                {
                    if (OverTimeRequestCodeNavigation.RequestDate.HasValue)
                    {
                        return OverTimeRequestCodeNavigation.RequestDate.Value.ToString("yyyy-MM-dd");
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Follows the same two-step null rule as RequestDateStr, applied to RequestDateTo.
        /// </summary>
        public string RequestDateToStr
        {
            get
            {
                if (OverTimeRequestCodeNavigation != null)
                {
                    if (OverTimeRequestCodeNavigation.RequestDateTo.HasValue)
                    {
                        return OverTimeRequestCodeNavigation.RequestDateTo.Value.ToString("yyyy-MM-dd");
                    }
                }
                return string.Empty;
            }
        }
                
        /// <summary>
        /// RecordAddDate is formatted without a HasValue check, so only the navigation itself is
        /// tested for null.
        /// </summary>
        public string RecordAddDateStr
        {
            get
            {
                if(OverTimeRequestCodeNavigation!=null)
                {
                    return OverTimeRequestCodeNavigation.RecordAddDate.ToString("yyyy-MM-dd");
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Rounds the request cost to two places with Math.Round's default midpoint-to-even rule,
        /// so 0.125 becomes 0.12. A missing navigation or a null Cost both return 0, which is
        /// indistinguishable from a real zero cost.
        /// </summary>
        public double Cost
        {
            get
            {
                if(OverTimeRequestCodeNavigation!=null)
                {
                    if(OverTimeRequestCodeNavigation.Cost.HasValue)
                    {
                        return Math.Round(OverTimeRequestCodeNavigation.Cost.GetValueOrDefault(), 2);
                    }
                }
                return 0;
            }
        }

        public ApiOverTimeRequestModel OverTimeRequestCodeNavigation { get; set; }
        public ApiSecurityUserModel UserCodeNavigation { get; set; }
        public ApiRequestStatusModel WfRequestStatus { get; set; }
        /// <summary>
        /// Returns true for any non-empty SignatureCommentInverse, whitespace included.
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
