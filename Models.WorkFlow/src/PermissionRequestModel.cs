/*
 * Maps a time permission request to the WF_PermissionRequest table in the dbo schema, keyed by
 * PermissionRequestId. It also carries names, formatted times, balances and approval state.
 * Validation runs in two layers. Attributes check each field, with Range minimums of 1 rejecting
 * unset codes, and Validate rejects an end time at or before the start time unless IsNextDay is
 * set. Signatures are held in a PermissionRequestSignatureModel list that the constructor starts
 * empty. The field set matches ApiPermissionRequestModel except that this class has no base64 file
 * string and no navigation objects.
 */
using Models.Base;
using Models.Base.Resources;
using Models.Personal;
using Models.WorkFlow.Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_PermissionRequest", Schema = "dbo")]
    [PrimaryKey("PermissionRequestId")]
    public class PermissionRequestModel : IValidatableObject, IAuditModel
    {
        /// <summary>
        /// This is the key named in the PrimaryKey attribute. It is nullable, so it is null until
        /// an id is set.
        /// </summary>
        public long? PermissionRequestId { get; set; }
        /// <summary>
        /// Required cannot fail on a non-nullable int, so the Range minimum of 1 is what rejects an
        /// unset 0.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(minimum: 1, maximum: Int32.MaxValue, ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeId { get; set; }
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }
        public int AddBy { get; set; }
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "AddDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime AddDate { get; set; }
        public byte DepartmentApproval { get; set; }
        public byte HRApproval { get; set; }
        public int? HRApprovalUserId { get; set; }
        public DateTime? HRApprovalDate { get; set; }
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "HRApprovalCommentLabel")]
        public string HRApprovalComment { get; set; }
        public byte MainType { get; set; }
        public byte? Status { get; set; }
        public long? CancelRequestNumber { get; set; }
        public string AddDateHijri { get; set; }
        public string HRApprovalDateHijri { get; set; }
        /// <summary>
        /// The label and messages come from VacationRequestRes. A TrackCode of 0 fails the Range
        /// check.
        /// </summary>
        [Display(ResourceType = typeof(VacationRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(minimum: 1, maximum: Int32.MaxValue, ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }
        public string TrackName { get; set; }
        [Display(ResourceType = typeof(VacationRequestRes), Name = "CommentLabel")]
        [MaxLength(Int32.MaxValue, ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Reason { get; set; }
        /// <summary>
        /// A non-nullable DateTime always satisfies Required, so an unset date arrives as
        /// DateTime.MinValue instead of failing.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermissionsDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "PermissionsDateRequired")]
        public DateTime PermissionsDate { get; set; }
        /// <summary>
        /// A missing time reads as 00:00 because Required cannot fail on a TimeSpan.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "TimeFromLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "TimeFromRequired")]
        public TimeSpan TimeFrom { get; set; }
        /// <summary>
        /// hh\:mm keeps only the hours and minutes components, with the colon escaped as a literal.
        /// For example, 13:07:59 gives 13:07, and a span of 1 day 03:00 gives 03:00.
        /// </summary>
        public string TimeFromFormatted { get { return string.Format("{0:hh\\:mm}", TimeFrom); } }
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "TimeToLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "TimeToRequired")]
        public TimeSpan TimeTo { get; set; }
        public string TimeToFormatted { get { return string.Format("{0:hh\\:mm}", TimeTo); } }
        /// <summary>
        /// Stored as given; nothing here derives it from the from and to times.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "MinutesLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "MinutesRequired")]
        public int TotalMinutes { get; set; }
        public int? TotalMinutesActual { get; set; }
        public int? LastChangeBy { get; set; }
        public DateTime? ChangeDate { get; set; }
        /// <summary>
        /// PermissionStatus holds the text form of this code under the same label. The Range check
        /// rejects 0.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermissionStatusLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "PermissionStatusRequired")]
        [Range(minimum: 1, maximum: Int32.MaxValue, ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "PermissionStatusRequired")]
        public byte ComeLateOrOutEarly { get; set; }
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermissionStatusLabel")]
        public string PermissionStatus { get; set; }
        /// <summary>
        /// PermissionType holds the text form of this code under the same label. The Range check
        /// rejects 0.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermissionTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "PermissionTypeRequired")]
        [Range(minimum: 1, maximum: Int32.MaxValue, ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "PermissionTypeRequired")]
        public byte TimePermissionCode { get; set; }
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermissionTypeLabel")]
        public string PermissionType { get; set; }
        public bool? Closed { get; set; }
        public bool CantEdit { get; set; }
        public DateTime? EquivalentDate { get; set; }
        public double? CurrentBalance { get; set; }
        public double? NewBalance { get; set; }
        /// <summary>
        /// Null or empty text fails Required. Otherwise the HijriDate check decides, reporting
        /// MsgInvalidHijriDateFormat.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermissionsDateHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "PermissionsDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string PermissionsDateHijri { get; set; }
        public short PYear { get; set; }
        public byte Period { get; set; }
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "DepartmentApprovalLabel")]
        public string DepartmentApprovalName { get; set; }
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "HRApprovalLabel")]
        public string HRApprovalName { get; set; }
        public bool HaveAnyApproval { get; set; }
        public int SignatureApprove { get; set; }
        public string Comment { get; set; }
        public string SectionCode { get; set; }
        public long PermissionRequestSignatureId { get; set; }
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "AddByNameLabel")]
        public string AddByName { get; set; }
        public string UserPendingName { get; set; }
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "InsteadTimeSignLabel")]
        public int? InsteadTimeSignCode { get; set; }
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PartShiftNo")]
        public byte? PartShiftNo { get; set; }
        /// <summary>
        /// When true, Validate skips the time-order check, so 22:00 to 02:00 is accepted.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "IsNextDayLabel")]
        public bool IsNextDay { get; set; }
        public bool TrackCanceledExist { get; set; }
        [Display(ResourceType = typeof(CommonRes), Name = "File")]
        public string AttachementFilePath { get; set; }
        [Display(ResourceType = typeof(CombinedVacationsRequestRes), Name = "MissionPlaceLabel")]
        public int? MissionPlaceCode { get; set; }
        public string EmployeeCodes { get; set; }
        /// <summary>
        /// Signature entries of the request. The constructor starts the list empty.
        /// </summary>
        public List<PermissionRequestSignatureModel> PermissionRequestSignatures { get; set; }

        public bool IsFromMobile { get; set; }
        /// <summary>
        /// Starting the list empty means callers can add signatures without checking for null.
        /// </summary>
        public PermissionRequestModel()
        {
            PermissionRequestSignatures = new List<PermissionRequestSignatureModel>();
        }

        /// <summary>
        /// Yields at most one error, attached to TimeTo. TimeTo equal to or earlier than TimeFrom
        /// fails while IsNextDay is false. For example, 10:00 to 10:00 fails, 10:00 to 08:00 fails,
        /// and 08:00 to 10:00 passes.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (TimeTo <= TimeFrom && !IsNextDay)
            {
                yield return new ValidationResult(PermissionRequestRes.MsgFromTimeGreaterThanToTime, new[] { "TimeTo" });
            }
        }
    }
}
