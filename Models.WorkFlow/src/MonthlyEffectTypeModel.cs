/*
 * Describes a monthly effect type in two shapes with nearly the same validated properties.
 * MonthlyEffectTypeModel maps to the WF_MonthlyEffectType table keyed by MonthlyEffectTypeCode.
 * MonthlyEffectTypeApiModel carries no table attribute, and it adds IsAttachmentMandatory and a
 * display label on HaveDifferentTrack. On both classes, DataAnnotations attributes supply
 * localized labels and error messages from WFCommonRes and MonthlyEffectRequestRes, and the
 * Required, MaxLength and Range checks run whenever an instance is validated. A rule changed on
 * one class has to be changed on the other to keep the two matching.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_MonthlyEffectType", Schema = "dbo")]
    [PrimaryKey(nameof(MonthlyEffectTypeCode))]
    public class MonthlyEffectTypeModel : IAuditModel
    {
        /// <summary>
        /// Nullable, so an instance without a key still passes validation; no attribute checks this
        /// property.
        /// </summary>
        public int? MonthlyEffectTypeCode { get; set; }

        /// <summary>
        /// Required rejects null, empty and whitespace-only names, and MaxLength rejects anything
        /// over 150 characters, so a 151-character name fails with NameExceededMaxLength.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.NameLabel))]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes),
           ErrorMessageResourceName = nameof(WFCommonRes.NameRequired))]

        [MaxLength(150, ErrorMessageResourceType = typeof(WFCommonRes),
         ErrorMessageResourceName = nameof(WFCommonRes.NameExceededMaxLength))]
        public string Name { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.Arabic_NameLabel))]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes),
            ErrorMessageResourceName = nameof(WFCommonRes.Arabic_NameRequired))]

        [MaxLength(150, ErrorMessageResourceType = typeof(WFCommonRes),
         ErrorMessageResourceName = nameof(WFCommonRes.Arabic_NameExceededMaxLength))]
        public string Arabic_Name { get; set; }

        /// <summary>
        /// Required checks for null only, so on this non-nullable int a default of 0 passes; the
        /// same holds for MaxRequestCountType, CalculatedByCode and RelatedRequestId.
        /// </summary>
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.BandCodeLabel))]
        [Required(ErrorMessageResourceType = typeof(MonthlyEffectRequestRes),
            ErrorMessageResourceName = nameof(MonthlyEffectRequestRes.BandCodeRequired))]
        public int BandCode { get; set; }

        /// <summary>
        /// Nullable so that Required can catch a missing count. Range then compares the value as a
        /// double and accepts 1 through 999999999, so 0 and 1000000000 both fail and report the
        /// same MaxRequestCountRequired message used for a missing value.
        /// </summary>
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.MaxRequestCountLabel))]
        [Required(ErrorMessageResourceType = typeof(MonthlyEffectRequestRes),
            ErrorMessageResourceName = nameof(MonthlyEffectRequestRes.MaxRequestCountRequired))]
        [Range(1d, 999999999.999, ErrorMessageResourceType = typeof(MonthlyEffectRequestRes),
            ErrorMessageResourceName = nameof(MonthlyEffectRequestRes.MaxRequestCountRequired))]
        public int? MaxRequestCount { get; set; }

        /// <summary>
        /// MaxRequestCountType is a plain int code, and no attribute here limits which codes are
        /// accepted.
        /// </summary>
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.MaxRequestCountTypeLabel))]
        [Required(ErrorMessageResourceType = typeof(MonthlyEffectRequestRes),
            ErrorMessageResourceName = nameof(MonthlyEffectRequestRes.MaxRequestCountTypeRequired))]
        public int MaxRequestCountType { get; set; }

        /// <summary>
        /// Follows the same rule as MaxRequestCount: a null day count fails Required, and 0 or a
        /// negative count fails Range with the DaysCountAfterHiringRequired message.
        /// </summary>
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.DaysCountAfterHiringLabel))]
        [Required(ErrorMessageResourceType = typeof(MonthlyEffectRequestRes),
            ErrorMessageResourceName = nameof(MonthlyEffectRequestRes.DaysCountAfterHiringRequired))]
        [Range(1d, 999999999.999, ErrorMessageResourceType = typeof(MonthlyEffectRequestRes),
            ErrorMessageResourceName = nameof(MonthlyEffectRequestRes.DaysCountAfterHiringRequired))]
        public int? DaysCountAfterHiring { get; set; }

        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.IsFixedLabel))]
        public bool IsFixed { get; set; }

        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.CalculatedByLabel))]
        [Required(ErrorMessageResourceType = typeof(MonthlyEffectRequestRes),
            ErrorMessageResourceName = nameof(MonthlyEffectRequestRes.CalculatedByRequired))]
        public int CalculatedByCode { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.RequestTypeLabel))]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes),
            ErrorMessageResourceName = nameof(WFCommonRes.RequestTypeRequired))]
        public int RelatedRequestId { get; set; }

        /// <summary>
        /// IsFixed, IsClosed, IsMandatory and CanEditCostCenter are plain flags without validation,
        /// and an unset flag reads as false.
        /// </summary>
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.IsClosed))]
        public bool IsClosed { get; set; }

        /// <summary>
        /// A nullable byte, so it holds 0 to 255 or no value, and no rule requires it.
        /// </summary>
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.DefaultCurrencyLabel))]
        public byte? CurrencyCode { get; set; }

        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.IsMandatory))]
        public bool IsMandatory { get; set; }

        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.PossibilityAdjustingCostPositionLabel))]
        public bool CanEditCostCenter { get; set; }

        /// <summary>
        /// Both limits are nullable doubles with no Range check, so null, zero and negative values
        /// all pass validation.
        /// </summary>
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.MaximumPerMonthLabel))]
        public double? MaximumPerMonth { get; set; }
        
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.MaxAmountLable))]
        public double? MaxAmount { get; set; }

        /// <summary>
        /// On the table model HaveDifferentTrack has no Display attribute and therefore no
        /// localized label, unlike the API model.
        /// </summary>
        public bool HaveDifferentTrack { get; set; }
    }

    /// <summary>
    /// Mirrors MonthlyEffectTypeModel with the same labels and checks but no Table or PrimaryKey
    /// attribute. It adds IsAttachmentMandatory, and it takes its HaveDifferentTrack label from
    /// VacationTypeRes.
    /// </summary>
    public class MonthlyEffectTypeApiModel
    {
        public int? MonthlyEffectTypeCode { get; set; }

        /// <summary>
        /// Uses the same Required and 150-character MaxLength pair as the table model, so both
        /// shapes accept and reject the same names.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.NameLabel))]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes),
           ErrorMessageResourceName = nameof(WFCommonRes.NameRequired))]

        [MaxLength(150, ErrorMessageResourceType = typeof(WFCommonRes),
         ErrorMessageResourceName = nameof(WFCommonRes.NameExceededMaxLength))]
        public string Name { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.Arabic_NameLabel))]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes),
            ErrorMessageResourceName = nameof(WFCommonRes.Arabic_NameRequired))]
        [MaxLength(150, ErrorMessageResourceType = typeof(WFCommonRes),
         ErrorMessageResourceName = nameof(WFCommonRes.Arabic_NameExceededMaxLength))]
        public string Arabic_Name { get; set; }

        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.BandCodeLabel))]
        [Required(ErrorMessageResourceType = typeof(MonthlyEffectRequestRes),
            ErrorMessageResourceName = nameof(MonthlyEffectRequestRes.BandCodeRequired))]
        public int BandCode { get; set; }

        /// <summary>
        /// Range(1, 999999999.999) accepts whole counts from 1 through 999999999; for example, 5
        /// passes and 1000000000 fails, and the failure is reported with MaxRequestCountRequired.
        /// </summary>
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.MaxRequestCountLabel))]
        [Required(ErrorMessageResourceType = typeof(MonthlyEffectRequestRes),
            ErrorMessageResourceName = nameof(MonthlyEffectRequestRes.MaxRequestCountRequired))]
        [Range(1d, 999999999.999, ErrorMessageResourceType = typeof(MonthlyEffectRequestRes),
            ErrorMessageResourceName = nameof(MonthlyEffectRequestRes.MaxRequestCountRequired))]
        public int? MaxRequestCount { get; set; }

        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.MaxRequestCountTypeLabel))]
        [Required(ErrorMessageResourceType = typeof(MonthlyEffectRequestRes),
            ErrorMessageResourceName = nameof(MonthlyEffectRequestRes.MaxRequestCountTypeRequired))]
        public int MaxRequestCountType { get; set; }

        /// <summary>
        /// As on the table model, a null count fails Required and any value below 1 fails Range.
        /// </summary>
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.DaysCountAfterHiringLabel))]
        [Required(ErrorMessageResourceType = typeof(MonthlyEffectRequestRes),
            ErrorMessageResourceName = nameof(MonthlyEffectRequestRes.DaysCountAfterHiringRequired))]
        [Range(1d, 999999999.999, ErrorMessageResourceType = typeof(MonthlyEffectRequestRes),
            ErrorMessageResourceName = nameof(MonthlyEffectRequestRes.DaysCountAfterHiringRequired))]
        public int? DaysCountAfterHiring { get; set; }

        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.IsFixedLabel))]
        public bool IsFixed { get; set; }

        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.CalculatedByLabel))]
        [Required(ErrorMessageResourceType = typeof(MonthlyEffectRequestRes),
            ErrorMessageResourceName = nameof(MonthlyEffectRequestRes.CalculatedByRequired))]
        public int CalculatedByCode { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.RequestTypeLabel))]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes),
            ErrorMessageResourceName = nameof(WFCommonRes.RequestTypeRequired))]
        public int RelatedRequestId { get; set; }

        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.IsClosed))]
        public bool IsClosed { get; set; }

        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.DefaultCurrencyLabel))]
        public byte? CurrencyCode { get; set; }

        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.IsMandatory))]
        public bool IsMandatory { get; set; }

        /// <summary>
        /// Present only on this model; it reads false when not set.
        /// </summary>
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.IsAttachmentMandatory))]
        public bool IsAttachmentMandatory { get; set; }

        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.PossibilityAdjustingCostPositionLabel))]
        public bool CanEditCostCenter { get; set; }
        /// <summary>
        /// Labelled from VacationTypeRes rather than MonthlyEffectRequestRes, so its text is edited
        /// in VacationTypeRes.
        /// </summary>
        [Display(ResourceType = typeof(VacationTypeRes), Name = nameof(VacationTypeRes.HaveDifferentTrack))]
        public bool HaveDifferentTrack { get; set; }
        /// <summary>
        /// No bound is enforced on MaximumPerMonth or MaxAmount, and nothing here checks one
        /// against the other.
        /// </summary>
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.MaximumPerMonthLabel))]
        public double? MaximumPerMonth { get; set; }
        
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = nameof(MonthlyEffectRequestRes.MaxAmountLable))]
        public double? MaxAmount { get; set; }
    }
}
