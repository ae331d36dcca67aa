/*
 * Defines a mobile notification template: title and body in two languages, an optional request
 * type, and a required notification type. It also carries modification audit fields and a
 * MobileNotificationTypeModel reference. The class maps to the dbo.MobileNotificationTemplates
 * table with MobileNotificationTemplateCode as its key. Validation messages and labels come from
 * MobileNotificationTemplateRes.
 */
using Models.Base;
using Models.Base.Resources;
using Models.Common.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Common
{
    [PrimaryKey("MobileNotificationTemplateCode")]
    [Table("MobileNotificationTemplates", Schema = "dbo")]
    public class MobileNotificationTemplateModel : IAuditModel
    {
        public int? MobileNotificationTemplateCode { get; set; }

        /// <summary>
        /// Required rejects null, empty and whitespace-only text by default. MaxLength rejects more
        /// than 150 characters, so a 151-character title fails with TitleExceededMaxLength.
        /// </summary>
        [Display(ResourceType = typeof(MobileNotificationTemplateRes), Name = "TitleLabel")]
        [Required(ErrorMessageResourceType = typeof(MobileNotificationTemplateRes), ErrorMessageResourceName = "TitleRequired")]
        [MaxLength(150, ErrorMessageResourceName = "TitleExceededMaxLength", ErrorMessageResourceType = typeof(MobileNotificationTemplateRes))]
        public string Title { get; set; }

        /// <summary>
        /// Same rules as Title: non-blank and at most 150 characters.
        /// </summary>
        [Display(ResourceType = typeof(MobileNotificationTemplateRes), Name = "Arabic_TitleLabel")]
        [Required(ErrorMessageResourceType = typeof(MobileNotificationTemplateRes), ErrorMessageResourceName = "Arabic_TitleRequired")]
        [MaxLength(150, ErrorMessageResourceName = "Arabic_TitleExceededMaxLength", ErrorMessageResourceType = typeof(MobileNotificationTemplateRes))]
        public string Arabic_Title { get; set; }

        /// <summary>
        /// Required but with no length limit, unlike the titles.
        /// </summary>
        [Display(ResourceType = typeof(MobileNotificationTemplateRes), Name = "BodyLabel")]
        [Required(ErrorMessageResourceType = typeof(MobileNotificationTemplateRes), ErrorMessageResourceName = "BodyRequired")]
        public string Body { get; set; }

        [Display(ResourceType = typeof(MobileNotificationTemplateRes), Name = "Arabic_BodyLabel")]
        [Required(ErrorMessageResourceType = typeof(MobileNotificationTemplateRes), ErrorMessageResourceName = "Arabic_BodyRequired")]
        public string Arabic_Body { get; set; }

        /// <summary>
        /// Optional and unvalidated, so a template need not be tied to a request type.
        /// </summary>
        public int? RequestTypeCode { get; set; }

        /// <summary>
        /// An int can never be null, so Required passes even when this is left at 0.
        /// </summary>
        [Display(ResourceType = typeof(MobileNotificationTemplateRes), Name = "MobileNotificationTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(MobileNotificationTemplateRes), ErrorMessageResourceName = "MobileNotificationTypeRequired")]
        public int MobileNotificationTypeCode { get; set; }

        public int? ModifiedBy { get; set; }

        public DateTime? ModificationDate { get; set; }

        public MobileNotificationTypeModel MobileNotificationType { get; set; }
    }
}
