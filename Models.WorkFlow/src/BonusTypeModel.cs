/*
 * Defines a bonus type record stored in dbo.WF_BonusType and keyed by BonusTypeCode. It holds
 * English and Arabic names, an amount, request-count limits, a minimum day count after hiring,
 * several flags and a list of penalty rows. Validation attributes take their labels and messages
 * from the WFCommonRes and BonusTypeRes resources. The audit fields and the creator and modifier
 * user navigations record who created or changed the row.
 */
using Models.Base;
using Models.Common;
using Models.WorkFlow.Resources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{

    [Table("WF_BonusType", Schema = "dbo")]
    [PrimaryKey("BonusTypeCode")]
    public class BonusTypeModel : IAuditModel
    {
        /// <summary>
        /// Nullable key, so an instance can exist before a code is assigned to it.
        /// </summary>
        public int? BonusTypeCode { set; get; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        [Display(ResourceType = typeof(BonusTypeRes), Name = "BonusTypeNameLabel")]
        public string BonusTypeName { get; set; }

        /// <summary>
        /// Uses the same BandCodeLabel caption as BandCode below, so both properties show the same
        /// label.
        /// </summary>
        [Display(ResourceType = typeof(BonusTypeRes), Name = "BandCodeLabel")]
        public string BandName { get; set; }

        [Display(ResourceType = typeof(BonusTypeRes), Name = "TypeLabel")]
        [Required(ErrorMessageResourceType = typeof(BonusTypeRes), ErrorMessageResourceName = "TypeLabel")]
        public int Type { set; get; }

        /// <summary>
        /// Required rejects null and Range rejects anything outside 1 to 999999999.999. A null
        /// value passes Range and is caught only by Required, while 0.5 passes Required and fails
        /// Range. Both cases report the AmountRequired message.
        /// </summary>
        [Display(ResourceType = typeof(BonusTypeRes), Name = "AmountLabel")]
        [Required(ErrorMessageResourceType = typeof(BonusTypeRes), ErrorMessageResourceName = "AmountRequired")]
        [Range(1d, 999999999.999, ErrorMessageResourceType = typeof(BonusTypeRes), ErrorMessageResourceName = "AmountRequired")]
        public double? Amount { set; get; }

        /// <summary>
        /// The Range bounds are doubles, so the int value is compared as a double: 0 fails and 1
        /// passes. It pairs with Required in the same way as Amount, and DaysCountAfterHiring below
        /// follows the same pattern.
        /// </summary>
        [Display(ResourceType = typeof(BonusTypeRes), Name = "MaxRequestCountLabel")]
        [Required(ErrorMessageResourceType = typeof(BonusTypeRes), ErrorMessageResourceName = "MaxRequestCountRequired")]
        [Range(1d, 999999999.999, ErrorMessageResourceType = typeof(BonusTypeRes), ErrorMessageResourceName = "MaxRequestCountRequired")]
        public int? MaxRequestCount { set; get; }

        [Display(ResourceType = typeof(BonusTypeRes), Name = "MaxRequestCountTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(BonusTypeRes), ErrorMessageResourceName = "MaxRequestCountTypeRequired")]
        public int MaxRequestCountType { set; get; }

        [Display(ResourceType = typeof(BonusTypeRes), Name = "DaysCountAfterHiringLabel")]
        [Required(ErrorMessageResourceType = typeof(BonusTypeRes), ErrorMessageResourceName = "DaysCountAfterHiringRequired")]
        [Range(1d, 999999999.999, ErrorMessageResourceType = typeof(BonusTypeRes), ErrorMessageResourceName = "DaysCountAfterHiringRequired")]
        public int? DaysCountAfterHiring { set; get; }

        [Display(ResourceType = typeof(BonusTypeRes), Name = "AttachmentRequiredLabel")]
        public bool AttachmentRequired { set; get; }

        [Display(ResourceType = typeof(BonusTypeRes), Name = "DisplayBonusAmountLabel")]
        public bool DisplayBonusAmount { set; get; }

        [Display(ResourceType = typeof(BonusTypeRes), Name = "BandCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(BonusTypeRes), ErrorMessageResourceName = "BandCodeRequired")]
        public int BandCode { set; get; }

        public bool RelatedToAppraisal { set; get; }

        //Childs

        public List<BonusTypePenaltyModel> BonusTypePenaltyNavigations { set; get; }


        /// <summary>
        /// Every new instance starts with an empty penalty list, so callers can add children
        /// without a null check. The public setter can still replace the list with null.
        /// </summary>
        public BonusTypeModel()
        {
            BonusTypePenaltyNavigations = new List<BonusTypePenaltyModel>();
        }

        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }

        /// <summary>
        /// The modifier id and date are nullable while the creator fields are not, so a row can
        /// carry creation data with no modification recorded.
        /// </summary>
        public int? ModifiedBy { get; set; }
        public System.DateTime? ModificationDate { get; set; }
        public virtual SecurityUserModel CreatorUserCodeNavigation { get; set; }
        public virtual SecurityUserModel ModifierUserCodeNavigation { get; set; }
    }
}
