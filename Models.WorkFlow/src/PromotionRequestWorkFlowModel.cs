/*
 * Defines three shapes of promotion request data. ApiPromotionRequestModel repeats the scalar
 * members and validation attributes of PromotionRequestModel and renames its child lists. It also
 * adds general type codes, a branch id, salary items and navigation properties that hold whole
 * related models instead of codes. GetNewAmountTotal carries four nullable amount totals.
 * PromotionRequestGridModel is a flat row with a subset of request fields plus an IsEdit flag.
 * Apart from a constructor that starts three lists empty, there is no logic here.
 */
using Models.Base;
using Models.WorkFlow.ApiDto;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Personal;
using Models.Common;


namespace Models.WorkFlow
{
    /// <summary>
    /// Unlike PromotionRequestModel, this class has no Table or PrimaryKey attribute. Its only
    /// annotations are the per-property validation and display attributes repeated from that model,
    /// so a rule changed there must be repeated here to keep the two in step.
    /// </summary>
    public class ApiPromotionRequestModel : IAuditModel
    {
        public int? PromotionRequestCode { get; set; }

        /// <summary>
        /// As in the stored model, 0 is the unset int value, and the Range minimum of 1 rejects it
        /// with EmployeeCodeRequired. Example: an instance whose EmployeeCode was never assigned
        /// holds 0 and fails.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "EmployeeCodeLabel")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeCode { get; set; }

        [Required(ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "CurrentPositionRequired")]
        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "CurrentPositionLabel")]
        public string CurrentPositionCode { get; set; }


        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "HiringDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? HiringDate { get; set; }

        public string HiringDateHijri { get; set; }

        [Required(ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "PromotionDateRequired")]
        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "PromotionDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime EffectDate { get; set; }

        /// <summary>
        /// An empty or whitespace value fails Required. A filled value must also pass HijriDate,
        /// whose message key MsgInvalidHijriDateFormat lives in ValidationMessageRes.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "PromotionDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string EffectDateHijri { get; set; }


        [Required(ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "PromotionReasonRequired")]
        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "PromotionReasonLabel")]
        [Range(1, 255, ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "PromotionReasonRequired")]
        public byte PromotionReasonCode { get; set; }


        /// <summary>
        /// For this nullable byte, null fails Required, 0 fails Range, and 1 to 255 pass. Both
        /// failures show LocationRequired.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "LocationRequired")]
        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "LocationLabel")]
        [Range(1, 255, ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "LocationRequired")]
        public byte? LocationCode { get; set; }

        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "SectionLabel")]
        public string SectionCode { get; set; }

        [Required(ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "PositionRequired")]
        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "PositionLabel")]
        public string PositionCode { get; set; }

        /// <summary>
        /// The level range starts at 0, so 0 passes and only null is rejected.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "LevelRequired")]
        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "LevelLabel")]
        [Range(0, 255, ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "LevelRequired")]
        public byte? LevelCode { get; set; }

        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "CommentLabel")]
        [MaxLength(int.MaxValue, ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }


        /// <summary>
        /// TrackCode 0, the int default, fails the Range minimum and reports TrackCodeRequired.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "TrackCodeLabel")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }


        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "TrackApprovalLabel")]
        public byte DepartmentApproval { get; set; }

        public bool IsFromMobile { get; set; }

        public int? CancelRequestNumber { get; set; }

        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "HRApprovalLabel")]
        public byte HRApproval { get; set; }

        [Display(ResourceType = typeof(Resources.WFCommonRes), Name = "HRApprovalUserCode")]
        public int? HRApprovalUserCode { get; set; }

        [Display(ResourceType = typeof(Resources.WFCommonRes), Name = "HRApprovalDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? HRApprovalDate { get; set; }

        [Display(ResourceType = typeof(Resources.WFCommonRes), Name = "HRApprovalComment")]
        public string HRApprovalComment { get; set; }

        public string HRApprovalDateHijri { get; set; }


        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }

        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }

        public string CreationDateHijri { get; set; }

        /// <summary>
        /// Closed keeps three states (null, true and false), so a missing value stays distinct from
        /// false.
        /// </summary>
        public bool? Closed { get; set; }

        public byte MainType { get; set; }

        public int? ModifiedBy { get; set; }

        public DateTime? ModificationDate { get; set; }

        public string ModificationDateHijri { get; set; }

        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }
        public string PromotionReasonName { get; set; }
        public string DepartmentApprovalName { get; set; }
        public string HRApprovalName { get; set; }
        public bool HaveAnyApproval { get; set; }
        public string TrackName { get; set; }
        public string PositionName { get; set; }
        public string SignatureComment { get; set; }
        public string PromotionName { get; set; }
        public byte SignatureApprove { get; set; }
        public int PromotionRequestSignatureCode { get; set; }
        public string HRApprovalUserName { get; set; }
        public string CreatorName { get; set; }

        public string UserPendingName { get; set; }

        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "DivisionLabel")]
        public string DivisionCode { get; set; }
        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "DepartmentLabel")]
        public string DepartmentCode { get; set; }

        /// <summary>
        /// OldLocationCode and OldLevelCode are plain bytes that read 0 when unset, while
        /// LocationCode and LevelCode above are byte?. The general type pair below,
        /// OldGeneralTypeCode and GeneralTypeCode, are both byte?.
        /// </summary>
        public byte OldLocationCode { get; set; }
        public string OldSectionCode { get; set; }
        public byte OldLevelCode { get; set; }
        public string OldDivisionCode { get; set; }
        public string OldDepartmentCode { get; set; }

        /// <summary>
        /// The detail rows are called PromotionRequestDetailNavigation here but
        /// LstPromotionRequestDetail in PromotionRequestModel. Copying between the two models must
        /// map the names explicitly; a list left unmapped keeps the empty list set by the
        /// constructor.
        /// </summary>
        public List<PromotionRequestDetailModel> PromotionRequestDetailNavigation { get; set; }
        public string LocationName { get; set; }
        public string OldLocationName { get; set; }
        public string LevelName { get; set; }
        public string GeneralTypeName { get; set; }
        public string OldLevelName { get; set; }
        public bool TrackIsOrdered { get; set; }
        public bool IsOverloadBudgetTrack { get; set; }
        public bool TrackCanceledExist { get; set; }
        public bool CantEdit { get; set; }
        public bool IsFromAppraisal { get; set; }
        public string FileName { get; set; }
        public string Filebase64 { get; set; }
        public int? BranchId { get; set; }
        public byte? OldGeneralTypeCode { get; set; }
        public byte? GeneralTypeCode { get; set; }
        /// <summary>
        /// Salary lines use SalaryItemModel, and the stored model has no list of that type.
        /// </summary>
        public List<SalaryItemModel> PromotionSalaryDetails { get; set; }
        /// <summary>
        /// From here on, the virtual properties hold full related models rather than codes. They
        /// cover the employee, the creator and modifier users, the department approval status, the
        /// track, the promotion reason, and both current and Old* department, division, level,
        /// location, position and section.
        /// </summary>
        public virtual EmployeeModel EmployeesCodeNavgation { get; set; }
        /// <summary>
        /// Creator and modifier are both SecurityUserModel. In the scalar fields, CreatedBy is int
        /// while ModifiedBy is int?, so only the modifier code can be absent.
        /// </summary>
        public virtual SecurityUserModel CreatorUserCodeNavgation { get; set; }
        public virtual SecurityUserModel ModifierUserCodeNavgation { get; set; }
        public virtual ApiRequestStatusModel DepartmentApprovalStatusCodeNavgation { get; set; }
        public virtual ApiTrackModel TrackCodeNavgation { get; set; }
        public virtual DepartmentModel DepartmentCodeNavgation { get; set; }
        public virtual DivisionModel DivisionCodeNavgation { get; set; }
        public virtual LevelModel LevelCodeNavigationCodeNavgation { get; set; }
        public virtual LocationModel LocationCodeNavgation { get; set; }
        public virtual PositionModel PositionCodeNavgation { get; set; }
        public virtual ApiSectionModel SectionCodeNavgation { get; set; }
        public virtual PromotionReasonModel PromotionReasonsCodeNagation { get; set; }
        public virtual DepartmentModel OldDepartmentCodeNavgation { get; set; }
        public virtual DivisionModel OldDivisionCodeNavgation { get; set; }
        public virtual LevelModel OldLevelCodeNavigationCodeNavgation { get; set; }
        public virtual LocationModel OldLocationCodeNavgation { get; set; }
        public virtual PositionModel OldPositionCodeNavgation { get; set; }
        public virtual ApiSectionModel OldSectionCodeNavgation { get; set; }

        /// <summary>
        /// The cost-center label again comes from MonthlyEffectRequestRes.
        /// </summary>
        [Display(ResourceType = typeof(Resources.MonthlyEffectRequestRes), Name = "CostCenterLabel")]
        public string CostCenter { get; set; }

        /// <summary>
        /// Signatures here use ApiPromotionRequestSignatureModel, not
        /// PromotionRequestSignatureModel. The condition list keeps the same
        /// PromotionRequestConditionModel element type under the name
        /// PromotionRequestConditionNangation.
        /// </summary>
        public List<ApiPromotionRequestSignatureModel> PromotionRequestSignatureNavigation { get; set; }
        public List<PromotionRequestConditionModel> PromotionRequestConditionNangation { get; set; }

        /// <summary>
        /// Like the stored model, each of the three child lists starts empty, so it can be added to
        /// or looped over without a null check right after construction.
        /// </summary>
        public ApiPromotionRequestModel()
        {
            PromotionRequestConditionNangation = new List<PromotionRequestConditionModel>();
            PromotionRequestDetailNavigation = new List<PromotionRequestDetailModel>();
            PromotionRequestSignatureNavigation = new List<ApiPromotionRequestSignatureModel>();
        }
    }

    /// <summary>
    /// Each of the four totals is double?, so null stays distinct from a computed 0. Each amount
    /// sits next to a Currency-suffixed twin of the same type.
    /// </summary>
    public class GetNewAmountTotal
    {
        public double? totalNewAmount { get; set; }
        public double? totalEffectAmount { get; set; }

        public double? totalNewAmountCurrency { get; set; }
        public double? totalEffectAmountCurrency { get; set; }
    }
    /// <summary>
    /// A flat row that repeats a subset of the request fields with the same types, such as the
    /// nullable PromotionRequestCode and the three-state Closed. It carries no validation or
    /// display attributes.
    /// </summary>
    public class PromotionRequestGridModel
    {
        public int? PromotionRequestCode { get; set; }
        public int TrackCode { get; set; }
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public DateTime EffectDate { get; set; }
        public DateTime CreationDate { get; set; }
        public int CreatedBy { get; set; }
        public string PromotionReasonName { get; set; }
        public string Comment { get; set; }
        public byte DepartmentApproval { get; set; }
        public byte HRApproval { get; set; }
        public string DepartmentApprovalName { get; set; }
        public string HRApprovalName { get; set; }
        public bool HaveAnyApproval { get; set; }
        public bool? Closed { get; set; }
        public byte MainType { get; set; }
        public string CostCenter { get; set; }
        public string UserPendingName { get; set; }
        public bool TrackCanceledExist { get; set; }
        /// <summary>
        /// Neither request model has an IsEdit member; both carry CantEdit instead. A row filled
        /// from either model needs IsEdit set separately, or it stays false.
        /// </summary>
        public bool IsEdit { get; set; }

    }
}
