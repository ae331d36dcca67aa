/*
 * Describes an e-mail template: English and Arabic names, a template type, a subject, a body and a
 * default flag. It is validated by data annotations with messages from the EmailTemplateRes
 * resources.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace NotificationServiceModels
{
    public class EmailTemplateModel
    {
        /// <summary>
        /// Nullable, so a template can be held without an identifier.
        /// </summary>
        public int? EmailTemplateCode { get; set; }

        /// <summary>
        /// Required rejects null, empty or whitespace-only names, and MaxLength caps each name at
        /// 100 characters.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "NameEnLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.EmailTemplateRes), ErrorMessageResourceName = "NameEnRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(Resources.EmailTemplateRes), ErrorMessageResourceName = "NameEnExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "NameArLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.EmailTemplateRes), ErrorMessageResourceName = "NameArRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(Resources.EmailTemplateRes), ErrorMessageResourceName = "NameArExceededMaxLength")]
        public string Arabic_Name { get; set; }

        /// <summary>
        /// Required cannot fail on an int, so Range(1, Int32.MaxValue) rejects the default of 0 and
        /// reuses the required message for it.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "TemplateTypeNameLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.EmailTemplateRes), ErrorMessageResourceName = "TemplateTypeRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(Resources.EmailTemplateRes), ErrorMessageResourceName = "TemplateTypeRequired")]
        public int EmailTemplateTypeCode { get; set; }

        /// <summary>
        /// Has no attributes, so it is never validated.
        /// </summary>
        public string EmailTemplateTypeName { get; set; }

        /// <summary>
        /// The subject is capped at 100 characters, like the names.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "SubjectLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.EmailTemplateRes), ErrorMessageResourceName = "SubjectRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(Resources.EmailTemplateRes), ErrorMessageResourceName = "SubjectExceededMaxLength")]
        public string Subject { get; set; }

        /// <summary>
        /// The body is required but has no length cap.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "BodyLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.EmailTemplateRes), ErrorMessageResourceName = "BodyRequired")]
        public string Body { get; set; }

        public bool IsDefault { get; set; }

        public DateTime? MDT { get; set; }
    }
}
