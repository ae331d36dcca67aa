/*
 * Defines the data shape of a new-employees request and a flat grid row for listing such requests,
 * with validation and localized display metadata declared through attributes.
 * NewEmployeesRequestModel maps to the dbo.WF_NewEmployeesRequest table through its Table
 * attribute. It combines key and code fields, navigation properties to related records, child
 * lists of staff replacements and signatures, and plain text or flag members with no attributes.
 * Rules come from DataAnnotations attributes plus the HijriDate and GreaterDate attributes, with
 * labels and messages looked up by name in resource classes. NewEmployeesRequestGridModel repeats
 * a subset of the fields with the same rules and adds section, division and employment-status
 * columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Resources;
using Models.Base;
using Models.Base.Resources;
using Models.Common;
using Models.Personal;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    /// <summary>
    /// The Table attribute maps the class to WF_NewEmployeesRequest in the dbo schema, and the
    /// PrimaryKey attribute names NewEmployeesRequestCode as the key column.
    /// </summary>
    [Table("WF_NewEmployeesRequest", Schema = "dbo")]
    [PrimaryKey("NewEmployeesRequestCode")]
    public class NewEmployeesRequestModel : IAuditModel
    {
        /// <summary>
        /// Nullable, so an instance can exist without a key value; the constructor leaves it unset.
        /// </summary>
        public int? NewEmployeesRequestCode { get; set; }

        /// <summary>
        /// nameof ties each resource name to an existing property of the resource class, so
        /// renaming a resource entry fails at compile time instead of at lookup.
        /// ApplyFormatInEditMode makes edit fields use the same year-month-day format as display.
        /// </summary>
        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.RequestDateLabel))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.RequestDateRequired))]
        public DateTime RequestDate { get; set; }

        /// <summary>
        /// The Hijri request date is held as text beside the DateTime; it must be present and pass
        /// the HijriDate attribute, whose message comes from the shared ValidationMessageRes. No
        /// code in this class keeps it in step with RequestDate.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.RequestDateHijriRequired))]
        [HijriDate(ErrorMessageResourceType = typeof(ValidationMessageRes), ErrorMessageResourceName = nameof(ValidationMessageRes.MsgInvalidHijriDateFormat))]
        public string RequestDateHijri { get; set; }

        /// <summary>
        /// TrackCode is a non-nullable int, so Required never sees null; the lower Range bound of 1
        /// is what rejects the default 0, and it reports that case with the same TrackCodeRequired
        /// message. The upper bound equals int.MaxValue.
        /// </summary>
        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.TrackCodeLabel))]
        [Required(ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.TrackCodeRequired))]
        [Range(1, 2147483647, ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.TrackCodeRequired))]
        public int TrackCode { get; set; }

        /// <summary>
        /// DepartmentApproval and HRApproval are byte codes with labels but no validation; the
        /// strings DepartmentApprovalName and HRApprovalName and navigation properties typed
        /// ApiRequestStatusModel sit alongside them.
        /// </summary>
        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.DepartmentApprovalLabel))]
        public byte DepartmentApproval { get; set; }

        public int? CancelRequestNumber { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.HRApprovalLabel))]
        public byte HRApproval { get; set; }

        /// <summary>
        /// The HR approval user, date, comment and Hijri date are all optional; only the DateTime
        /// gets the year-month-day format, and HRApprovalDateHijri carries no HijriDate check,
        /// unlike RequestDateHijri.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.HRApprovalUserCode))]
        public int? HRApprovalUserCode { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.HRApprovalDate))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? HRApprovalDate { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.HRApprovalComment))]
        public string HRApprovalComment { get; set; }

        public string HRApprovalDateHijri { get; set; }

        /// <summary>
        /// CreatedBy and CreationDate are non-nullable, so an unset instance carries 0 and
        /// DateTime.MinValue rather than null.
        /// </summary>
        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.CreatedByLabel))]
        public int CreatedBy { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.CreationDateLabel))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }

        public string CreationDateHijri { get; set; }

        public bool Canceled { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.Type))]
        public byte MainType { get; set; }

        /// <summary>
        /// The modification fields are nullable or strings, so a request never modified can leave
        /// them unset; IsFromMobile sits among them and defaults to false.
        /// </summary>
        public int? ModifiedBy { get; set; }
        public bool IsFromMobile { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }

        /// <summary>
        /// Nullable so Required can catch a missing value; Range passes null on its own, which is
        /// why both attributes are needed. Range then demands 1 to 32767, the upper bound being
        /// short.MaxValue. Example: null fails with RequiredNumberRequired, 0 fails with
        /// RequiredNumberRange, 5 passes.
        /// </summary>
        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.RequiredNumberLabel))]
        [Required(ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.RequiredNumberRequired))]
        [Range(1, 32767, ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.RequiredNumberRange))]
        public short? RequiredNumber { get; set; }

        /// <summary>
        /// Despite its name this is free text of at most 150 characters, not a DateTime, so no date
        /// format or parsing applies.
        /// </summary>
        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.ExpectedCommencementDateLabel))]
        [Required(ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.ExpectedCommencementDateRequired))]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.ExpectedCommencementDateExceededMaxLength))]
        public string ExpectedCommencementDate { get; set; }

        /// <summary>
        /// PositionCode is a string key; PositionCodeNavigation and PositionName hold the related
        /// record and a name beside it.
        /// </summary>
        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.PositionLabel))]
        [Required(ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.PositionRequired))]
        public string PositionCode { get; set; }

        /// <summary>
        /// Same pattern as RequiredNumber but with a lower bound of 0, so zero additional staff is
        /// valid while null is not; ReplacementCount below follows the identical rule.
        /// </summary>
        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.AdditionalStaffCountLabel))]
        [Required(ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.AdditionalStaffCountRequired))]
        [Range(0, 32767, ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.AdditionalStaffCountRange))]
        public short? AdditionalStaffCount { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.ReplacementCountLabel))]
        [Required(ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.ReplacementCountRequired))]
        [Range(0, 32767, ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.ReplacementCountRange))]
        public short? ReplacementCount { get; set; }

        /// <summary>
        /// The limit equals int.MaxValue, so no string length exceeds it, and with no Required the
        /// field is optional.
        /// </summary>
        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.ReasonForAdditionalStaffLabel))]
        [MaxLength(2147483647, ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.ReasonForAdditionalStaffExceededMaxLength))]
        public string ReasonForAdditionalStaff { get; set; }

        /// <summary>
        /// MinSalary and MaxSalary are optional with no range, and no attribute here relates them
        /// to each other or to ProposedSalary.
        /// </summary>
        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.MinSalaryLabel))]
        public double? MinSalary { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.MaxSalaryLabel))]
        public double? MaxSalary { get; set; }

        /// <summary>
        /// Required catches null and Range rejects negatives; 0 is accepted and the upper bound is
        /// double.MaxValue. Example: -1 fails with ProposedSalaryRange, 0 passes.
        /// </summary>
        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.ProposedSalaryLabel))]
        [Required(ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.ProposedSalaryRequired))]
        [Range(0, double.MaxValue, ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.ProposedSalaryRange))]
        public double? ProposedSalary { get; set; }

        public string BranchName { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.BudjetLabel))]
        public int? Budjet { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.ActualLabel))]
        public int? Actual { get; set; }

        /// <summary>
        /// Benefits, Qualifications and OtherRequirements share one rule: optional text capped at
        /// 250 characters, each with its own exceeded message.
        /// </summary>
        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.BenefitsLabel))]
        [MaxLength(250, ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.BenefitsExceededMaxLength))]
        public string Benefits { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.QualificationsLabel))]
        [MaxLength(250, ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.QualificationsExceededMaxLength))]
        public string Qualifications { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.OtherRequirementsLabel))]
        [MaxLength(250, ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.OtherRequirementsExceededMaxLength))]
        public string OtherRequirements { get; set; }

        public string FileName { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.SectionLabel))]
        public string SectionCode { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.VacanciesCountLabel))]
        public int? VacanciesCount { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.JobTypeLabel))]
        public int? JobTypeCode { get; set; }

        /// <summary>
        /// Navigation properties to related records; all but SectionCodeNavigation are virtual, so
        /// a derived class can override them.
        /// </summary>
        public ApiSectionModel SectionCodeNavigation { get; set; }
        public virtual PositionModel PositionCodeNavigation { get; set; }
        public virtual ApiSecurityUserModel CreatorUserCodeNavigation { get; set; }
        public virtual ApiRequestStatusModel DepartmentApprovalStatusCodeNavigation { get; set; }
        public virtual ApiRequestStatusModel HRApprovalStatusCodeNavigation { get; set; }
        public virtual ApiRequestStatusModel HRApprovalUserCodeNavigation { get; set; }
        public virtual ApiTrackModel TrackCodeNavigation { get; set; }

        /// <summary>
        /// Starts the two working child lists empty so callers can add replacements and signatures
        /// without a null check; StaffReplacementNavigation and
        /// NewEmployeesRequestSignatureNavigationNavigation are not initialized and stay null until
        /// assigned.
        /// </summary>
        public NewEmployeesRequestModel()
        {
            this.StaffReplacements = new List<StaffReplacementModel>();
            this.NewEmployeesRequestSignatures = new List<NewEmployeesRequestSignatureModel>();
        }

        public List<StaffReplacementModel> StaffReplacements { get; set; }

        /// <summary>
        /// TrackName through TrackCanceledExist carry no attributes, so model validation ignores
        /// their contents.
        /// </summary>
        public string TrackName { get; set; }

        public string DepartmentApprovalName { get; set; }

        public string HRApprovalName { get; set; }

        public bool HaveAnyApproval { get; set; }

        public string PendingUserName { get; set; }

        public string PositionName { get; set; }

        /// <summary>
        /// These signature members share names with members of
        /// NewEmployeesRequestSignatureGridModel, letting one request instance also carry a single
        /// signature's code, approval byte, creator name and comment.
        /// </summary>
        public int NewEmployeesRequestSignatureCode { get; set; }

        public byte SignatureApprove { get; set; }
        public string CreatorName { get; set; }
        public string SignatureComment { get; set; }

        public bool TrackCanceledExist { get; set; }


        /// <summary>
        /// 0 to 255 spans every byte value, so Range cannot fail on a non-null value; a missing
        /// currency is caught by Required on null, and both report
        /// NewHireRequestRes.CurrencyRequired.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = nameof(NewHireRequestRes.CurrencyLabel))]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = nameof(NewHireRequestRes.CurrencyRequired))]
        [Range(0, 255, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = nameof(NewHireRequestRes.CurrencyRequired))]
        public byte? CurrencyCode { get; set; }

        /// <summary>
        /// A plain flag with no attribute; no code in this class sets it.
        /// </summary>
        public bool CantEdit { get; set; }

        /// <summary>
        /// The label is taken from MonthlyEffectRequestRes; the value has no validation.
        /// </summary>
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.CostCenterLabel))]
        public string CostCenter { get; set; }

        /// <summary>
        /// Both ends of the employment period are optional nullable dates.
        /// </summary>
        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.EmploymentPeriodDateFromLabel))]
        public DateTime? EmploymentPeriodDateFrom { get; set; }

        /// <summary>
        /// GreaterDate is set to compare against EmploymentPeriodDateFrom with EnableEquality true,
        /// and its message comes from CombinedVacationsRequestRes. The earlier field is named by a
        /// string literal, not nameof, so renaming EmploymentPeriodDateFrom would not be caught by
        /// the compiler.
        /// </summary>
        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.EmploymentPeriodDateToLabel))]
        [GreaterDate(EarlierDateField = "EmploymentPeriodDateFrom", EnableEquality = true, ErrorMessageResourceType = typeof(CombinedVacationsRequestRes), ErrorMessageResourceName = nameof(CombinedVacationsRequestRes.MsgToDateLessThanFromDate))]
        public DateTime? EmploymentPeriodDateTo { get; set; }

        /// <summary>
        /// Non-nullable byte here, while NewEmployeesRequestSignatureGridModel declares
        /// GeneralTypeCode as byte?.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = nameof(NewHireRequestRes.GeneralTypeLabel))]
        public byte GeneralTypeCode { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.RelatedToRecJobLabel))]
        public bool RelatedToRecJob { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.RecJobStatusCodeLabel))]
        public int? RecJobStatusCode { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.BranchIdLabel))]
        public int? BranchId { get; set; }
        /// <summary>
        /// Paired with EmploymentStatusTypesCodeNavigation further down; both are optional.
        /// </summary>
        public int? EmploymentStatusTypesCode { get; set; }

        public string FileBase64 { get; set; }

        /// <summary>
        /// This is the signature list the constructor initializes;
        /// NewEmployeesRequestSignatureNavigationNavigation is a separate list of the same type.
        /// </summary>
        public List<NewEmployeesRequestSignatureModel> NewEmployeesRequestSignatures { get; set; }

        public List<StaffReplacementModel> StaffReplacementNavigation { get; set; }
        public List<NewEmployeesRequestSignatureModel> NewEmployeesRequestSignatureNavigationNavigation { get; set; }
        public virtual EmploymentStatusTypesModel EmploymentStatusTypesCodeNavigation { get; set; }

        /// <summary>
        /// Backing value for IsInverse; setting it is the only way to change that flag.
        /// </summary>
        public string SignatureCommentInverse { get; set; }

        /// <summary>
        /// Read-only and computed on each read: true whenever SignatureCommentInverse is neither
        /// null nor empty. Whitespace counts as a value, so " " gives true while null or "" gives
        /// false.
        /// </summary>
        public bool IsInverse
        {
            get
            {
                return !string.IsNullOrEmpty(SignatureCommentInverse);
            }
        }
    }
    /// <summary>
    /// Flat listing row with no Table attribute; it repeats several request fields with identical
    /// labels and validation, so a rule changed in one class stays different in the other until
    /// copied.
    /// </summary>
    public class NewEmployeesRequestGridModel
    {
        public int? NewEmployeesRequestCode { get; set; }
        /// <summary>
        /// EmploymentStatusIsClosed is a nullable bool, so a row without a status can carry null
        /// rather than false.
        /// </summary>
        public int? EmploymentStatusTypesCode { get; set; }
        public bool? EmploymentStatusIsClosed { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.RequestDateLabel))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.RequestDateRequired))]
        public DateTime RequestDate { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.CreatedByLabel))]
        public int CreatedBy { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.DepartmentApprovalLabel))]
        public byte DepartmentApproval { get; set; }

        public string DepartmentApprovalName { get; set; }

        public string HRApprovalName { get; set; }

        public bool HaveAnyApproval { get; set; }

        public bool Canceled { get; set; }

        public byte MainType { get; set; }

        public string PendingUserName { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.RequiredNumberLabel))]
        [Required(ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.RequiredNumberRequired))]
        [Range(1, 32767, ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.RequiredNumberRange))]
        public short? RequiredNumber { get; set; }

        public string PositionName { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.AdditionalStaffCountLabel))]
        [Required(ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.AdditionalStaffCountRequired))]
        [Range(0, 32767, ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.AdditionalStaffCountRange))]
        public short? AdditionalStaffCount { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.ReplacementCountLabel))]
        [Required(ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.ReplacementCountRequired))]
        [Range(0, 32767, ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = nameof(NewEmployeesRequestRes.ReplacementCountRange))]
        public short? ReplacementCount { get; set; }

        public bool TrackCanceledExist { get; set; }
        public string SectionName { get; set; }
        public string DivisionName { get; set; }
        /// <summary>
        /// A non-nullable int separate from the nullable NewEmployeesRequestCode above.
        /// </summary>
        public int NewEmployeesRequestNo { get; set; }

        [Display(ResourceType = typeof(NewEmployeesRequestRes), Name = nameof(NewEmployeesRequestRes.EmploymentStatusLabel))]
        public string EmploymentStatusTypesName { get; set; }
    }
}
