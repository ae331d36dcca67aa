/*
 * Describes one promotion request as a single class: the scalar columns of
 * dbo.WF_PromotionRequest, display-name strings, Old* counterparts of several codes, and three
 * child lists. Data annotation attributes drive validation messages and labels, and each one is
 * looked up by key in a resource class, mostly PromotionRequestRes. The constructor gives the
 * detail, signature and condition lists empty instances, so code building a new request can add
 * children at once. PromotionRequestSignatureModel rows point back to this table through the
 * PromotionRequestCode key.
 */
using Models.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Models.WorkFlow
{
    /// <summary>
    /// Table maps the class to dbo.WF_PromotionRequest. The PrimaryKey attribute names
    /// PromotionRequestCode, which is the same column the signature model's MasterTableForeignKey
    /// names.
    /// </summary>
    [Table("WF_PromotionRequest", Schema = "dbo")]
    [PrimaryKey("PromotionRequestCode")]
    public class PromotionRequestModel : IAuditModel
    {
        /// <summary>
        /// Nullable, so an instance can exist with no key value. The signature model holds the same
        /// key as a plain int.
        /// </summary>
        public int? PromotionRequestCode { get; set; }

        /// <summary>
        /// The property is a non-nullable int, so an unset value is 0, and the Range lower bound of
        /// 1 is what rejects it. Both attributes report EmployeeCodeRequired, so the user sees the
        /// same text either way. Example: EmployeeCode 0 fails Range, and 15 passes both.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "EmployeeCodeLabel")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeCode { get; set; }

        /// <summary>
        /// Required on a string fails for null, empty and whitespace-only values, because
        /// AllowEmptyStrings is left false.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "CurrentPositionRequired")]
        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "CurrentPositionLabel")]
        public string CurrentPositionCode { get; set; }


        /// <summary>
        /// An optional date shown as year, month and day joined by dashes. The same pattern applies
        /// in edit fields because ApplyFormatInEditMode is true. HiringDateHijri beside it is a
        /// free string with no validation.
        /// </summary>
        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "HiringDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? HiringDate { get; set; }

        public string HiringDateHijri { get; set; }

        [Required(ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "PromotionDateRequired")]
        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "PromotionDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime EffectDate { get; set; }

        /// <summary>
        /// A required string that must also satisfy the HijriDate attribute. That attribute's
        /// failure text comes from ValidationMessageRes under MsgInvalidHijriDateFormat, not from
        /// PromotionRequestRes.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "PromotionDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string EffectDateHijri { get; set; }


        /// <summary>
        /// Range 1 to 255 covers every non-zero byte, so only the lower bound matters here: the
        /// default 0 fails with PromotionReasonRequired.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "PromotionReasonRequired")]
        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "PromotionReasonLabel")]
        [Range(1, 255, ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "PromotionReasonRequired")]
        public byte PromotionReasonCode { get; set; }


        /// <summary>
        /// For this nullable byte, Range lets null through and Required stops it, while Range stops
        /// 0. Both report LocationRequired. Example: null and 0 are rejected, and 7 is accepted.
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
        /// Unlike LocationCode, the range starts at 0, so level 0 is accepted. Only null is
        /// rejected, by Required.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "LevelRequired")]
        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "LevelLabel")]
        [Range(0, 255, ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "LevelRequired")]
        public byte? LevelCode { get; set; }

        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "CommentLabel")]
        [MaxLength(int.MaxValue, ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }


        /// <summary>
        /// Same pattern as EmployeeCode: the int default 0 fails the Range minimum and reports
        /// TrackCodeRequired.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "TrackCodeLabel")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.PromotionRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }


        /// <summary>
        /// DepartmentApproval and HRApproval are plain bytes with labels but no validation
        /// attributes, so any byte value passes model validation.
        /// </summary>
        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "TrackApprovalLabel")]
        public byte DepartmentApproval { get; set; }

        public bool IsFromMobile { get; set; }

        public int? CancelRequestNumber { get; set; }

        [Display(ResourceType = typeof(Resources.PromotionRequestRes), Name = "HRApprovalLabel")]
        public byte HRApproval { get; set; }

        /// <summary>
        /// Labels for the HR approval user, date and comment come from WFCommonRes rather than
        /// PromotionRequestRes.
        /// </summary>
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
        /// These Old* members sit beside LocationCode, SectionCode, LevelCode, DivisionCode and
        /// DepartmentCode. OldLocationCode and OldLevelCode are non-nullable bytes, so an absent
        /// value reads as 0 where the current codes would be null.
        /// </summary>
        public byte OldLocationCode { get; set; }
        public string OldSectionCode { get; set; }
        public byte OldLevelCode { get; set; }
        public string OldDivisionCode { get; set; }
        public string OldDepartmentCode { get; set; }

        public List<PromotionRequestDetailModel> LstPromotionRequestDetail { get; set; }
        public string LocationName { get; set; }
        public string OldLocationName { get; set; }
        public string LevelName { get; set; }
        public string OldLevelName { get; set; }
        public bool TrackIsOrdered { get; set; }
        public bool IsOverloadBudgetTrack { get; set; }
        public bool TrackCanceledExist { get; set; }
        public bool CantEdit { get; set; }
        public bool IsFromAppraisal { get; set; }
        public string FileName { get; set; }
        public string Filebase64 { get; set; }
        /// <summary>
        /// The cost-center label is looked up in MonthlyEffectRequestRes, a different resource
        /// class from the rest of this model.
        /// </summary>
        [Display(ResourceType = typeof(Resources.MonthlyEffectRequestRes), Name = "CostCenterLabel")]
        public string CostCenter { get; set; }

        public List<PromotionRequestSignatureModel> PromotionRequestSignatures { get; set; }
        public List<PromotionRequestConditionModel> PromotionRequestCondition { get; set; }

        /// <summary>
        /// Each child list starts empty instead of null, so callers can Add to it or iterate over
        /// it right after construction.
        /// </summary>
        public PromotionRequestModel()
        {
            PromotionRequestCondition = new List<PromotionRequestConditionModel>();
            LstPromotionRequestDetail = new List<PromotionRequestDetailModel>();
            PromotionRequestSignatures = new List<PromotionRequestSignatureModel>();
        }
    }
}
