/*
 * Holds one employee penalty request mapped to dbo.WF_PenaltyRequest, the same table
 * PenaltyRequestModel maps. Data-annotation attributes pull labels and validation messages from
 * resource classes, so model validation checks the stored columns before a save. Columns sit
 * beside fields that carry related data for display, such as names, signature details, the logo
 * image and attached files. Related records are exposed through virtual navigation properties, and
 * the constructor starts the signature collection as an empty list.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System;
using Models.WorkFlow.Resources;
using Models.Base;


namespace Models.WorkFlow
{
    /// <summary>
    /// Maps the class onto dbo.WF_PenaltyRequest with PenaltyRequestCode as its key.
    /// </summary>
    [Table("WF_PenaltyRequest", Schema = "dbo")]
    [PrimaryKey("PenaltyRequestCode")]
    public class ApiPenaltyRequestModel : IAuditModel
    {
        /// <summary>
        /// Nullable key, so null is a valid value here, unlike EmployeeCode and TrackCode, which
        /// are plain ints.
        /// </summary>
        public int? PenaltyRequestCode { get; set; }

        /// <summary>
        /// Required can never fail on a non-nullable int, because it always holds a value. The
        /// Range of 1 to int.MaxValue is what rejects the default 0, and it reuses the same
        /// "required" message.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeCode { get; set; }

        /// <summary>
        /// Required cannot fail on a non-nullable DateTime, so an unset date passes as
        /// DateTime.MinValue. DisplayFormat shows the date as year-month-day with dashes, in edit
        /// inputs as well.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "PenaltyDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "PenaltyDateRequired")]
        public DateTime PenaltyDate { get; set; }

        /// <summary>
        /// The Hijri date string must be non-empty and also pass the HijriDate check, whose message
        /// comes from the shared validation resources in Models.Base.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "PenaltyDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string PenaltyDateHijri { get; set; }

        /// <summary>
        /// Unlike PenaltyRequestModel, PenaltyCode here has no Range, so the default 0 passes
        /// validation.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "PenaltyTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "PenaltyTypeRequired")]
        public short PenaltyCode { get; set; }

        /// <summary>
        /// A MaxLength of int.MaxValue sets no practical limit, so only Required constrains the
        /// text. Required also rejects empty strings unless it is told to allow them.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "CommentLabel")]
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "CommentRequired")]
        [MaxLength(int.MaxValue, ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }

        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "InvestigationRequiredLabel")]
        public bool InvestigationRequired { get; set; }

        /// <summary>
        /// Follows the same pattern as EmployeeCode: Range of 1 to int.MaxValue turns the default 0
        /// into a "required" failure.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(PenaltyRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }

        /// <summary>
        /// Stored as a byte with no validation. The matching status record is reachable through
        /// DepartmentApprovalStatusNavigation, and its text through DepartmentApprovalName.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "DepartmentApprovalLabel")]
        public byte DepartmentApproval { get; set; }

        public int? CancelRequestNumber { get; set; }

        /// <summary>
        /// A byte with no validation, paired with HRApprovalStatusNavigation and HRApprovalName in
        /// the same way as DepartmentApproval.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "HRApprovalLabel")]
        public byte HRApproval { get; set; }

        /// <summary>
        /// The HR approval user, date, comment and Hijri date are all optional, and no rule ties
        /// them to HRApproval.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "HRApprovalUserCode")]
        public int? HRApprovalUserCode { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = "HRApprovalDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? HRApprovalDate { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = "HRApprovalComment")]
        public string HRApprovalComment { get; set; }
        public string HRApprovalDateHijri { get; set; }

        /// <summary>
        /// CreatedBy and CreationDate are non-nullable, while ModifiedBy and ModificationDate are
        /// nullable and stay null until set.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }

        public bool? Closed { get; set; }
        public byte MainType { get; set; }
        public bool IsFromMobile { get; set; }

        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }

        [Display(ResourceType = typeof(PenaltyRequestRes), Name = nameof(PenaltyRequestRes.PenaltyRepeatLabel))]
        public int? PenaltyRepeat { get; set; }

        /// <summary>
        /// DiscountByDay and DiscountByValue are nullable decimals with no validation, so both,
        /// either or neither may be set.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "DiscountByDayLabel")]
        public decimal? DiscountByDay { get; set; }

        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "DiscountByValueLabel")]
        public decimal? DiscountByValue { get; set; }

        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "MovePenaltyToNextMonthLabel")]
        public bool? MovePenaltyToNextMonth { get; set; }

        /// <summary>
        /// Reuses the DiscountByDay label, so a form shows the same text for the current-month and
        /// next-month fields.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "DiscountByDayLabel")]
        public decimal? DiscountByDayNextMonth { get; set; }

        /// <summary>
        /// Reuses the DiscountByValue label, as DiscountByDayNextMonth does.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "DiscountByValueLabel")]
        public decimal? DiscountByValueNextMonth { get; set; }

        /// <summary>
        /// Only EmployeeName carries a label; the fields from here to CantEdit have no attributes.
        /// </summary>
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }
        public string PenaltyName { get; set; }
        public string DepartmentApprovalName { get; set; }
        public string HRApprovalName { get; set; }
        public bool HaveAnyApproval { get; set; }
        public string PendingUserName { get; set; }
        public string TrackName { get; set; }
        public string CreatorName { get; set; }
        public string HRApprovalUserName { get; set; }
        public int PenaltyRequestSignatureCode { get; set; }
        public byte SignatureApprove { get; set; }
        public string SignatureComment { get; set; }
        public bool TrackCanceledExist { get; set; }
        public bool TrackIsOrdered { get; set; }
        public bool CantEdit { get; set; }

        /// <summary>
        /// RequestsFiles is not set by the constructor and stays null until a caller assigns it.
        /// </summary>
        public List<RequestsFileModel> RequestsFiles { get; set; }
        /// <summary>
        /// Virtual navigation properties to the signature, penalty list, user, employee, status and
        /// track records. Only WFPenaltyRequestSignature is initialised; the rest start null.
        /// </summary>
        public virtual ICollection<ApiPenaltyRequestSignatureModel> WFPenaltyRequestSignature { get; set; }
        public virtual PenaltiesListModel PenaltiesListNavigation { get; set; }
        public virtual Common.SecurityUserModel CreatorUserNavigation { get; set; }
        public virtual Personal.EmployeeModel EmployeesCodeNavigation { get; set; }
        public virtual Common.SecurityUserModel ModifierUserNavigation { get; set; }
        public virtual Models.WorkFlow.ApiDto.ApiRequestStatusModel DepartmentApprovalStatusNavigation { get; set; }
        public virtual Models.WorkFlow.ApiDto.ApiRequestStatusModel HRApprovalStatusNavigation { get; set; }
        public virtual Models.WorkFlow.ApiDto.ApiTrackModel TrackCodeNavigation { get; set; }

        public byte[] ImageLogo { get; set; }
        public string EmployeeDepartment { get; set; }
        /// <summary>
        /// Nullable double, a different type from the decimal discount fields.
        /// </summary>
        public double? AmountValue { get; set; }
        public string MessageCheckDiscount { get; set; }
        /// <summary>
        /// Creates WFPenaltyRequestSignature as an empty List so callers can add signatures without
        /// a null check.
        /// </summary>
        public ApiPenaltyRequestModel()
        {
            WFPenaltyRequestSignature = new List<ApiPenaltyRequestSignatureModel>();
        }
    }
}
