/*
 * Describes a single time permission request as exchanged through the API. It holds who asked, the
 * date, the from and to times, the minutes, the permission type and late/early status, the
 * approval state and balances. It also carries navigation objects for the related statuses, users,
 * employee, track, kind, type and mission place. The fields mirror PermissionRequestModel, with
 * Filebase64 and the navigation objects added and ApiPermissionRequestSignatureModel used for
 * signatures. Attributes validate single fields, and Validate adds the one cross-field rule:
 * TimeTo must come after TimeFrom unless IsNextDay is set.
 */
using Models.Base;
using Models.Base.Resources;
using Models.Personal;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Common;

namespace Models.WorkFlow
{
    public class ApiPermissionRequestModel : IValidatableObject, IAuditModel
    {
        public long? PermissionRequestId { get; set; }
        /// <summary>
        /// Required never fails on a non-nullable int, so only the Range minimum of 1 rejects an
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
        /// <summary>
        /// These byte codes have their text forms in DepartmentApprovalName and HRApprovalName.
        /// </summary>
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
        [Display(ResourceType = typeof(VacationRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(minimum: 1, maximum: Int32.MaxValue, ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }
        public string TrackName { get; set; }
        [Display(ResourceType = typeof(VacationRequestRes), Name = "CommentLabel")]
        [MaxLength(Int32.MaxValue, ErrorMessageResourceType = typeof(VacationRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Reason { get; set; }
        /// <summary>
        /// Required on a non-nullable DateTime is always satisfied, so an unset date arrives as
        /// DateTime.MinValue rather than as a validation error.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermissionsDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "PermissionsDateRequired")]
        public DateTime PermissionsDate { get; set; }
        /// <summary>
        /// Required cannot fail on a TimeSpan, so a missing time reads as 00:00. Validate then
        /// compares it with TimeTo.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "TimeFromLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "TimeFromRequired")]
        public TimeSpan TimeFrom { get; set; }
        /// <summary>
        /// The escaped colon in hh\:mm is a literal separator in TimeSpan custom formatting. hh is
        /// only the hours component, so 1.02:30:00 prints as 02:30 with the day dropped, and
        /// 08:05:45 prints as 08:05.
        /// </summary>
        public string TimeFromFormatted { get { return string.Format("{0:hh\\:mm}", TimeFrom); } }
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "TimeToLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "TimeToRequired")]
        public TimeSpan TimeTo { get; set; }
        public string TimeToFormatted { get { return string.Format("{0:hh\\:mm}", TimeTo); } }
        /// <summary>
        /// This class does not compute the value from TimeFrom and TimeTo; it holds whatever the
        /// caller sets.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "MinutesLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "MinutesRequired")]
        public int TotalMinutes { get; set; }
        public int? TotalMinutesActual { get; set; }
        public int? LastChangeBy { get; set; }
        public DateTime? ChangeDate { get; set; }
        /// <summary>
        /// PermissionStatus carries the text form of this code under the same label. The Range
        /// minimum of 1 rejects 0. TimePermissionsKindModel holds a code of the same name and byte
        /// type.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermissionStatusLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "PermissionStatusRequired")]
        [Range(minimum: 1, maximum: Int32.MaxValue, ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "PermissionStatusRequired")]
        public byte ComeLateOrOutEarly { get; set; }
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "PermissionStatusLabel")]
        public string PermissionStatus { get; set; }
        /// <summary>
        /// PermissionType carries the text form of this code under the same label. 0 fails the
        /// Range check.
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
        /// A null or empty string fails Required. Any other text must then pass the HijriDate
        /// check, which reports MsgInvalidHijriDateFormat.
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
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "IsNextDayLabel")]
        public bool IsNextDay { get; set; }
        public bool TrackCanceledExist { get; set; }
        [Display(ResourceType = typeof(CommonRes), Name = "File")]
        public string AttachementFilePath { get; set; }
        [Display(ResourceType = typeof(CombinedVacationsRequestRes), Name = "MissionPlaceLabel")]
        public int? MissionPlaceCode { get; set; }
        /// <summary>
        /// Holds attachment content as a base64 string beside AttachementFilePath.
        /// PermissionRequestModel has no such field.
        /// </summary>
        public string Filebase64 { get; set; }
        public string EmployeeCodes { get; set; }
        /// <summary>
        /// Signature entries of this request in ApiPermissionRequestSignatureModel form. The
        /// constructor starts the list empty.
        /// </summary>
        public List<ApiPermissionRequestSignatureModel> PermissionRequestSignatures { get; set; }

        public bool IsFromMobile { get; set; }

        #region NavigationProperty For Api
        /// <summary>
        /// These related records are exposed as objects for API consumers. They are declared
        /// virtual, so a derived type can override them.
        /// </summary>
        public virtual ApiRequestStatusModel DepartmentApprovalStatus { get; set; }
        public virtual ApiRequestStatusModel HRApprovalStatus { get; set; }
        public virtual SecurityUserModel CreatedByNavigation { get; set; }
        public virtual EmployeeModel EmployeeCodeNavigation { get; set; }
        public virtual SecurityUserModel ModifiedByNavigation { get; set; }
        public virtual ApiRequestStatusModel RequestTypeCodeNavigation { get; set; }
        public virtual ApiTrackModel TrackCodeNavigation { get; set; }
        public virtual ApiRequestStatusModel WfRequestStatus { get; set; }
        public virtual TimePermissionsKindModel TimePermissionsKindNavigation { get; set; }
        public virtual MissionPlaceModel MissionPlaceCodeNavigation { get; set; }
        public virtual TimePermissionsTypeModel TimePermissionTypeCodeNavigation { get; set; }

        #endregion
        /// <summary>
        /// Starting the list empty lets callers add signatures without a null check.
        /// </summary>
        public ApiPermissionRequestModel()
        {
            PermissionRequestSignatures = new List<ApiPermissionRequestSignatureModel>();
        }

        /// <summary>
        /// Yields at most one result, tied to the TimeTo member so the message appears beside that
        /// field. Equal times also fail: 09:00 to 09:00 gives an error, 14:00 to 09:00 gives an
        /// error unless IsNextDay is true, and 09:00 to 10:30 passes. With IsNextDay set, no
        /// comparison is made, so any pair passes.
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
