/*
 * Carries one flattened promotion request for a report: new and old placement codes with their
 * names, approval data, a salary range, one detail row's band and amounts, and signature images.
 * Labels and validation come from attributes whose texts are looked up in PromotionRequestRes,
 * WFCommonRes and ValidationMessageRes. Each code sits beside a display name that is set
 * separately, and each date sits beside a Hijri string that nothing here keeps in step. Unlike the
 * penalty report model it has no constructor, so both of its lists stay null until they are
 * assigned.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class ReportPromotionRequestModel
    {
        /// <summary>
        /// Nullable, so a report row can be built without a request code.
        /// </summary>
        public int? PromotionRequestCode { get; set; }

        /// <summary>
        /// Required cannot fail on a non-nullable int; Range rejects the unset value 0 and shows
        /// the EmployeeCodeRequired text.
        /// </summary>
        [Display(ResourceType = typeof(PromotionRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(PromotionRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(PromotionRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeCode { get; set; }

        /// <summary>
        /// Held as a string, so Required rejects null and empty text rather than a numeric 0.
        /// </summary>
        [Display(ResourceType = typeof(PromotionRequestRes), Name = "CurrentPositionLabel")]
        [Required(ErrorMessageResourceType = typeof(PromotionRequestRes), ErrorMessageResourceName = "CurrentPositionRequired")]
        public string CurrentPositionCode { get; set; }

        /// <summary>
        /// Optional: the date is nullable and has no Required check, so an unknown hiring date
        /// stays null. Its Hijri string has no check either.
        /// </summary>
        [Display(ResourceType = typeof(PromotionRequestRes), Name = "HiringDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? HiringDate { get; set; }

        public string HiringDateHijri { get; set; }

        /// <summary>
        /// Labelled and messaged as the promotion date. As a non-nullable DateTime it always holds
        /// a value, so Required never rejects it.
        /// </summary>
        [Display(ResourceType = typeof(PromotionRequestRes), Name = "PromotionDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(PromotionRequestRes), ErrorMessageResourceName = "PromotionDateRequired")]
        public DateTime EffectDate { get; set; }

        /// <summary>
        /// The value must pass both Required and the Hijri format check, whose message comes from
        /// the shared ValidationMessageRes.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(PromotionRequestRes), ErrorMessageResourceName = "PromotionDateHijriRequired")]
        [HijriDateAttribute(ErrorMessageResourceType = typeof(Models.Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string EffectDateHijri { get; set; }

        /// <summary>
        /// For a byte, a Range of 1 to 255 rejects only 0, so an unset reason fails with the
        /// PromotionReasonRequired text.
        /// </summary>
        [Display(ResourceType = typeof(PromotionRequestRes), Name = "PromotionReasonLabel")]
        [Required(ErrorMessageResourceType = typeof(PromotionRequestRes), ErrorMessageResourceName = "PromotionReasonRequired")]
        [Range(1, 255, ErrorMessageResourceType = typeof(PromotionRequestRes), ErrorMessageResourceName = "PromotionReasonRequired")]
        public byte PromotionReasonCode { get; set; }

        /// <summary>
        /// Because the value is nullable, the two checks split the work: null fails Required and 0
        /// fails Range, both with the LocationRequired text.
        /// </summary>
        [Display(ResourceType = typeof(PromotionRequestRes), Name = "LocationLabel")]
        [Required(ErrorMessageResourceType = typeof(PromotionRequestRes), ErrorMessageResourceName = "LocationRequired")]
        [Range(1, 255, ErrorMessageResourceType = typeof(PromotionRequestRes), ErrorMessageResourceName = "LocationRequired")]
        public byte? LocationCode { get; set; }

        /// <summary>
        /// The section and position codes are strings checked only by Required, which rejects null
        /// and empty text.
        /// </summary>
        [Display(ResourceType = typeof(PromotionRequestRes), Name = "SectionLabel")]
        [Required(ErrorMessageResourceType = typeof(PromotionRequestRes), ErrorMessageResourceName = "SectionRequired")]
        public string SectionCode { get; set; }

        [Display(ResourceType = typeof(PromotionRequestRes), Name = "PositionLabel")]
        [Required(ErrorMessageResourceType = typeof(PromotionRequestRes), ErrorMessageResourceName = "PositionRequired")]
        public string PositionCode { get; set; }

        /// <summary>
        /// A Range of 0 to 255 accepts every byte, so only a null level fails, and it fails through
        /// Required.
        /// </summary>
        [Display(ResourceType = typeof(PromotionRequestRes), Name = "LevelLabel")]
        [Required(ErrorMessageResourceType = typeof(PromotionRequestRes), ErrorMessageResourceName = "LevelRequired")]
        [Range(0, 255, ErrorMessageResourceType = typeof(PromotionRequestRes), ErrorMessageResourceName = "LevelRequired")]
        public byte? LevelCode { get; set; }

        /// <summary>
        /// Optional here, unlike Comment in the penalty report model; only text longer than 250
        /// characters fails.
        /// </summary>
        [Display(ResourceType = typeof(PromotionRequestRes), Name = "CommentLabel")]
        [MaxLength(250, ErrorMessageResourceType = typeof(PromotionRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }

        /// <summary>
        /// Its label comes from the TrackApprovalLabel key.
        /// </summary>
        [Display(ResourceType = typeof(PromotionRequestRes), Name = "TrackApprovalLabel")]
        public byte DepartmentApproval { get; set; }

        public int? CancelRequestNumber { get; set; }

        [Display(ResourceType = typeof(PromotionRequestRes), Name = "HRApprovalLabel")]
        public byte HRApproval { get; set; }

        /// <summary>
        /// The HR approver fields are nullable and take their labels from WFCommonRes.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "HRApprovalUserCode")]
        public int? HRApprovalUserCode { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "HRApprovalDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? HRApprovalDate { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "HRApprovalComment")]
        public string HRApprovalComment { get; set; }

        public string HRApprovalDateHijri { get; set; }

        [Display(ResourceType = typeof(PromotionRequestRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }

        [Display(ResourceType = typeof(PromotionRequestRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// The Hijri strings for the creation, modification and HR approval dates carry no
        /// validation.
        /// </summary>
        public string CreationDateHijri { get; set; }

        public bool? Closed { get; set; }

        public byte MainType { get; set; }

        public int? ModifiedBy { get; set; }

        public DateTime? ModificationDate { get; set; }

        public string ModificationDateHijri { get; set; }

        [Display(ResourceType = typeof(PromotionRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        /// <summary>
        /// Display texts are set alongside their codes, and the class derives none of them.
        /// </summary>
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

        /// <summary>
        /// This is named UserPendingName here but PendingUserName in the penalty report model, so
        /// any mapping by name must use each spelling as declared.
        /// </summary>
        public string UserPendingName { get; set; }

        /// <summary>
        /// The division and department codes are strings with labels but no validation.
        /// </summary>
        [Display(ResourceType = typeof(PromotionRequestRes), Name = "DivisionLabel")]
        public string DivisionCode { get; set; }

        [Display(ResourceType = typeof(PromotionRequestRes), Name = "DepartmentLabel")]
        public string DepartmentCode { get; set; }

        /// <summary>
        /// The old placement values are plain bytes and strings. An old location or level that was
        /// never set reads 0, while the new LocationCode and LevelCode read null.
        /// </summary>
        public byte OldLocationCode { get; set; }

        public string OldSectionCode { get; set; }

        public byte OldLevelCode { get; set; }

        public string OldDivisionCode { get; set; }

        public string OldDepartmentCode { get; set; }

        /// <summary>
        /// No constructor creates this list, so it and PromotionRequestSignatures stay null until
        /// assigned.
        /// </summary>
        public List<PromotionRequestDetailModel> LstPromotionRequestDetail { get; set; }

        public string LocationName { get; set; }

        public string OldLocationName { get; set; }

        public string LevelName { get; set; }

        public string OldLevelName { get; set; }

        public string DivisionName { get; set; }

        public string NationalityName { get; set; }

        public string NewDepartmentName { get; set; }

        public string OldDepartmentName { get; set; }

        public string SectionName { get; set; }

        public string OldSectionName { get; set; }

        public string ManagerName { get; set; }

        /// <summary>
        /// Held as a long, so it can hold values beyond the int range used by the other codes.
        /// </summary>
        public long IdNumber { get; set; }
        public List<PromotionRequestSignatureModel> PromotionRequestSignatures { get; set; }
        /// <summary>
        /// The salary bounds are nullable doubles, while OldAmount and NewAmount below are
        /// decimals; nothing here checks the amounts against the bounds.
        /// </summary>
        public double? MinimumSalary { get; set; }
        public double? MaximumSalary { get; set; }
        public byte[] ImageLogo { get; set; }
        public byte[] ImageState { get; set; }

        /// <summary>
        /// One detail row flattened into the report, held beside the full LstPromotionRequestDetail
        /// list.
        /// </summary>
        public int PromotionRequestDetailCode { get; set; }
        public int BandCode { get; set; }
        public decimal OldAmount { get; set; }
        public decimal NewAmount { get; set; }
        public string BandName { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// Each group has seven fixed signature slots, numbered 1 to 7, and nothing here fills them
        /// from PromotionRequestSignatures.
        /// </summary>
        public byte[] Sig1 { get; set; }
        public byte[] Sig2 { get; set; }
        public byte[] Sig3 { get; set; }
        public byte[] Sig4 { get; set; }
        public byte[] Sig5 { get; set; }
        public byte[] Sig6 { get; set; }
        public byte[] Sig7 { get; set; }

        /// <summary>
        /// Nullable, so an empty slot carries no date.
        /// </summary>
        public DateTime? SigDate1 { get; set; }
        public DateTime? SigDate2 { get; set; }
        public DateTime? SigDate3 { get; set; }
        public DateTime? SigDate4 { get; set; }
        public DateTime? SigDate5 { get; set; }
        public DateTime? SigDate6 { get; set; }
        public DateTime? SigDate7 { get; set; }
        /// <summary>
        /// A plain int with no Range check, unlike TrackCode in the penalty report model.
        /// </summary>
        public int TrackCode { get; set; }

        public string UserTypeNameArSig1 { get; set; }
        public string UserTypeNameArSig2 { get; set; }
        public string UserTypeNameArSig3 { get; set; }
        public string UserTypeNameArSig4 { get; set; }
        public string UserTypeNameArSig5 { get; set; }
        public string UserTypeNameArSig6 { get; set; }
        public string UserTypeNameArSig7 { get; set; }

        public string UserTypeNameSig1 { get; set; }
        public string UserTypeNameSig2 { get; set; }
        public string UserTypeNameSig3 { get; set; }
        public string UserTypeNameSig4 { get; set; }
        public string UserTypeNameSig5 { get; set; }
        public string UserTypeNameSig6 { get; set; }
        public string UserTypeNameSig7 { get; set; }

        /// <summary>
        /// This is the only user-name group here; the penalty report model also has Ar and En
        /// groups.
        /// </summary>
        public string UserNameSig1 { get; set; }
        public string UserNameSig2 { get; set; }
        public string UserNameSig3 { get; set; }
        public string UserNameSig4 { get; set; }
        public string UserNameSig5 { get; set; }
        public string UserNameSig6 { get; set; }
        public string UserNameSig7 { get; set; }
        /// <summary>
        /// Set on its own; no code here computes it from OldAmount and NewAmount.
        /// </summary>
        public decimal IncPercent { get; set; }


    }
}
