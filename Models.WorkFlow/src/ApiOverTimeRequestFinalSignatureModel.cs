/*
 * Carries one signature step of an overtime request to and from the API. It holds the signature
 * row's own fields, the minutes worked, the signers' display names, and two nested objects: the
 * overtime request and its status. Three read-only string properties derive display dates from the
 * nested request, so they stay empty until OverTimeRequestCodeNavigation is assigned. Labels and
 * validation messages are looked up in resource classes.
 */
using System.ComponentModel.DataAnnotations;
using System;
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    public class ApiOverTimeRequestFinalSignatureModel
    {
        /// <summary>
        /// Nullable here, while the table model's key is a plain long, so null and 0 are distinct
        /// values.
        /// </summary>
        public long? OverTimeRequestFinalSignatureId { get; set; }
        public long OverTimeRequestId { get; set; }
        public int StepNumber { get; set; }
        public int UserId { get; set; }
        public byte Approved { get; set; }
        /// <summary>
        /// ApplyFormatInEditMode makes the yyyy-MM-dd format apply in edit fields as well as in
        /// display.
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

        /// <summary>
        /// Required fails only while the value is null, so 0 minutes passes. The label and error
        /// text are looked up by name in OverTimeRequestRes.
        /// </summary>
        [Display(Name = "ActualMinuteLabel", ResourceType = typeof(Resources.OverTimeRequestRes))]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "ActualMinutesRequired")]
        public double? ActualMinutes { get; set; }

        public double? ActualMinutesMorning { get; set; }

        public double? ActualMinutesEvening { get; set; }

        public int? BalanceDaysCount { get; set; }

        public string UserName { get; set; }
        public string ApprovalName { get; set; }

        public string Email { get; set; }
        public int EmployeeCode { get; set; }
        public int OvertimeTypeCode { get; set; }
        public string OverTimeFromAttandance { get; set; }
        public string OverTimeToAttandance { get; set; }

        public string EmployeeName { get; set; }
        public string DepartmentApprovalName { get; set; }
       
        [Display(Name = "CostCenterLabel", ResourceType = typeof(Resources.MonthlyEffectRequestRes))]
        public string CostCenter { get; set; }
        public int? OvertimeEffectCode { get; set; }
        public byte MainType { get; set; }
        public string HRApprovalName { get; set; }
        public byte FinalApproval { get; set; }
        public byte DepartmentApproval { get; set; }
        /// <summary>
        /// Reads RequestDate from the nested request through .Value and gives an empty string when
        /// the nested request is null. A custom format string uses the current culture's calendar,
        /// so the digits follow that calendar.
        /// </summary>
        public string RequestDateStr
        {
            get
            {
                if (OverTimeRequestCodeNavigation != null)
                    return OverTimeRequestCodeNavigation.RequestDate.Value.ToString("yyyy-MM-dd");
                else
                    return string.Empty;
            }
        }
        public string RequestDateToStr
        {
            get
            {
                // The end date is optional elsewhere, so an empty RequestDateTo gives an empty
                // string.
                if (OverTimeRequestCodeNavigation != null && OverTimeRequestCodeNavigation.RequestDateTo.HasValue)
                    return OverTimeRequestCodeNavigation.RequestDateTo.Value.ToString("yyyy-MM-dd");
                else
                    return string.Empty;
            }
        }
        /// <summary>
        /// RecordAddDate is formatted directly with no null check on the date itself. Only a
        /// missing nested request gives an empty string.
        /// </summary>
        public string RecordAddDateStr
        {
            get
            {
                if (OverTimeRequestCodeNavigation != null)
                    return OverTimeRequestCodeNavigation.RecordAddDate.ToString("yyyy-MM-dd");
                else
                    return string.Empty;
            }
        }
        public bool? Closed { get; set; }
        public bool CantEdit { get; set; }
        public string RequestReason { get; set; }
        public int? UserTypeCode { get; set; }
        public bool FromSaveIndex { get; set; }
        public ApiOverTimeRequestModel OverTimeRequestCodeNavigation { get; set; }
        public ApiRequestStatusModel WfRequestStatus { get; set; }

    }
}
