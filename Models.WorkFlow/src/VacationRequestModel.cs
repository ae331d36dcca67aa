/*
 * Holds one vacation request as it is entered and tracked: employee, vacation type, Gregorian and
 * Hijri date ranges, day count, workflow track, approval state, balances, cancellation and
 * disclaimer data. Data annotations enforce required fields, ranges and formats, with messages
 * from resource classes. Validate adds the one cross-field rule: the end date must not come before
 * the start date. Many nullable fields, such as the approval user and date, the balances and the
 * modification data, carry no attributes and are left for later steps to fill.
 */
using Models.Base;
using Models.Base.Resources;
using Models.WorkFlow.Resources;
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class VacationRequestModel : IValidatableObject
    {
        public long? VacationRequestId { get; set; }

        /// <summary>
        /// Required cannot fail on an int, so the Range check, which shares the required message,
        /// is what rejects the default 0 for an unselected employee.
        /// </summary>
        [Display(ResourceType = typeof(VacationRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeId { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }


        /// <summary>
        /// The property is a byte, so in practice the valid values are 1 to 255. The int.MaxValue
        /// upper bound never comes into play, and 0 is rejected with the required message.
        /// </summary>
        [Display(ResourceType = typeof(VacationRequestRes), Name = "VacationTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "VacationTypeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "VacationTypeRequired")]
        public byte VacationTypeId { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "VacationTypeLabel")]
        public string VacationTypeName { get; set; }



        /// <summary>
        /// Required does not fail on a non-nullable DateTime, so an unset value stays
        /// DateTime.MinValue and passes. The display format shows and edits the value as
        /// year-month-day.
        /// </summary>
        [Display(ResourceType = typeof(VacationRequestRes), Name = "FromDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "FromDateRequired")]
        public DateTime FromDate { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "ToDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "ToDateRequired")]
        public DateTime ToDate { get; set; }

        /// <summary>
        /// Range(1, 255) on a byte means only 0 is rejected. The caller supplies the count, and it
        /// is not compared with the date range here.
        /// </summary>
        [Display(ResourceType = typeof(VacationRequestRes), Name = "DaysCountLabel")]
        [Required(ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "DaysCountRequired")]
        [Range(1, 255, ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "DaysCountRange")]
        public byte DaysCount { get; set; }


        /// <summary>
        /// Optional; a comment of 256 characters or more fails with CommentExceededMaxLength.
        /// </summary>
        [Display(ResourceType = typeof(VacationRequestRes), Name = "CommentLabel")]
        [MaxLength(255, ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }

        public int AddBy { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "AddDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime AddDate { get; set; }

        public byte DepartmentApproval { get; set; }


        [Display(ResourceType = typeof(VacationRequestRes), Name = "DepartmentApprovalLabel")]
        public string DepartmentApprovalName { get; set; }


        public byte HRApproval { get; set; }


        [Display(ResourceType = typeof(VacationRequestRes), Name = "HRApprovalLabel")]
        public string HRApprovalName { get; set; }


        public string UserPendingName { get; set; }

        public int? HRApprovalUserId { get; set; }

        public DateTime? HRApprovalDate { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "HRApprovalCommentLabel")]
        public string HRApprovalComment { get; set; }

        public byte MainType { get; set; }

        public byte? Status { get; set; }

        public double? CalcelLink { get; set; }

        public long? CancelRequestNumber { get; set; }

        public double? CurrentBalance { get; set; }

        public double? NewBalance { get; set; }


        /// <summary>
        /// Both Hijri dates are required strings checked by the HijriDate attribute, which reports
        /// MsgInvalidHijriDateFormat. They are validated independently of FromDate and ToDate.
        /// </summary>
        [Display(ResourceType = typeof(VacationRequestRes), Name = "FromDateHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "FromDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string FromDateHijri { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "ToDateHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "ToDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]

        public string ToDateHijri { get; set; }

        public string AddDateHijri { get; set; }

        public string HRApprovalDateHijri { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "ReplacementEmployeeCodeLabel")]
        public int? ReplacementEmployeeCode { get; set; }

        public int? RequesStatus { get; set; }

        /// <summary>
        /// As with EmployeeId, the Range check rejects the default 0, so a request must name a
        /// track.
        /// </summary>
        [Display(ResourceType = typeof(VacationRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }

        public string TrackName { get; set; }

        public int? StepNumber { get; set; }
       
        [Display(ResourceType = typeof(VacationRequestRes), Name = "SalaryAdvanceRequiredLabel")]
        public bool SalaryAdvanceRequired { get; set; }


        [Display(ResourceType = typeof(VacationRequestRes), Name = "AirTicketRequiredLabel")]
        public bool AirTicketRequired { get; set; }

        public bool? Canceled { get; set; }

        public bool HaveAnyApproval { get; set; }

        public int SignatureApprove { get; set; }

        public long VacationRequestSignatureId { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "AddByNameLabel")]
        public string AddByName { get; set; }

        public string FileName { get; set; }

        public bool OverlappeRequest { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "IsBridgeLabel")]
        public bool IsBridge { get; set; }


        public bool IsCombined { get; set; }

        public bool Approve { get; set; }

        public bool Refuse { get; set; }

        public double UnitNumber { get; set; }

        public bool IsHaveDisclaimer { get; set; }

        public byte? DisclaimerDepartmentApproval { get; set; }

        public int? DisclaimerTrackCode { get; set; }

        public string MissionPlace { get; set; }

        /// <summary>
        /// TimeFrom and TimeTo are optional time-of-day values with no range check between them.
        /// </summary>
        public TimeSpan? TimeFrom { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "TimeToLabel")]

        public TimeSpan? TimeTo { get; set; }

        public bool ShowVacationTime { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "DisclaimerSignatureDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]

        public DateTime? DisclaimerSignatureDate { get; set; }

        /// <summary>
        /// Required on every request, whether or not IsHaveDisclaimer is set, so an empty value
        /// fails validation even for a request without a disclaimer.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "DisclaimerSignatureDateHijriRequired")]

        [HijriDate(ErrorMessageResourceType = typeof(ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string DisclaimerSignatureDateHijri { get; set; }

        public int? MissionPlaceCode { get; set; }

        public int? Period { get; set; }

        public int? PYear { get; set; }

        public int? ModifiedBy { get; set; }

        public DateTime? ModificationDate { get; set; }

        public double? EffectDaysCount { get; set; }
        /// <summary>
        /// IsFromMobile and CompensationDate carry no attributes, so they never affect validation.
        /// </summary>
        public bool IsFromMobile { get; set; }
        public DateTime? CompensationDate { get; set; }

        /// <summary>
        /// Cross-field check run through IValidatableObject. With the standard Validator it runs
        /// only after the attribute checks pass, so a request missing a required field reports
        /// those errors first.
        /// </summary>
        public System.Collections.Generic.IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // Compares full DateTime values, times included. Equal dates pass, which gives a
            // one-day range. A ToDate one day before FromDate yields MsgFromDateGreaterThanToDate,
            // attached to ToDate so that the message shows beside the end date.
            if (this.ToDate < this.FromDate)
            {
                yield return
                  new ValidationResult(VacationRequestRes.MsgFromDateGreaterThanToDate,

                                       new[] { "ToDate" });

            }
        }
    }
}
