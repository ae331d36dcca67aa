/*
 * Describes one template type with its sending setup: notification timing and duration settings,
 * sender host, port, credentials and from-address, flags for SSL, attachments, SMS and the old
 * manager, and lists of receivers and templates. Data annotations carry both the localized labels
 * from EmailTemplateTypeRes and the validation rules, so a DataAnnotations validator reports
 * errors by resource name rather than fixed text. The constructor creates an empty receiver list,
 * while the template list stays null until assigned.
 */
using NotificationServiceModels.Resources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace NotificationServiceModels
{
    public class EmailTemplateTypeModel
    {
        public int EmailTemplateTypeCode { get; set; }

        [Display(Name = "TemplateTypeNameLabel", ResourceType = typeof(EmailTemplateTypeRes))]
        public string Name { get; set; }

        [Display(Name = "TemplateTypeNameArLabel", ResourceType = typeof(EmailTemplateTypeRes))]
        public string Arabic_Name { get; set; }

        public bool IsEditable { get; set; }

        /// <summary>
        /// Required cannot fail on a non-nullable int, since 0 is not null, so the Range lower
        /// bound of 1 is what rejects an unset 0; both rules share the NotificationTimingRequired
        /// message.
        /// </summary>
        [Display(Name = "NotificationTimingLabel", ResourceType = typeof(EmailTemplateTypeRes))]
        [Required(ErrorMessageResourceName = "NotificationTimingRequired", ErrorMessageResourceType = typeof(EmailTemplateTypeRes))]
        [Range(1, int.MaxValue, ErrorMessageResourceName = "NotificationTimingRequired", ErrorMessageResourceType = typeof(EmailTemplateTypeRes))]
        public int NotificationTiming { get; set; }

        /// <summary>
        /// DurationType has no Display attribute, so its label falls back to the property name; as
        /// with NotificationTiming, only values of 1 and up pass.
        /// </summary>
        [Required(ErrorMessageResourceName = "DurationTypeRequired", ErrorMessageResourceType = typeof(EmailTemplateTypeRes))]
        [Range(1, int.MaxValue, ErrorMessageResourceName = "DurationTypeRequired", ErrorMessageResourceType = typeof(EmailTemplateTypeRes))]
        public int DurationType { get; set; }

        /// <summary>
        /// Duration is bounded on both sides: 0 fails with DurationRange and so does 361, while 1
        /// and 360 pass.
        /// </summary>
        [Display(Name = "DurationLabel", ResourceType = typeof(EmailTemplateTypeRes))]
        [Required(ErrorMessageResourceName = "DurationRequired", ErrorMessageResourceType = typeof(EmailTemplateTypeRes))]
        [Range(1, 360, ErrorMessageResourceName = "DurationRange", ErrorMessageResourceType = typeof(EmailTemplateTypeRes))]
        public int Duration { get; set; }

        /// <summary>
        /// Any positive int passes as a port; 0 or a negative value fails with SenderPortRange.
        /// </summary>
        [Display(Name = "SenderPortLabel", ResourceType = typeof(EmailTemplateTypeRes))]
        [Required(ErrorMessageResourceName = "SenderPortRequired", ErrorMessageResourceType = typeof(EmailTemplateTypeRes))]
        [Range(1, int.MaxValue, ErrorMessageResourceName = "SenderPortRange", ErrorMessageResourceType = typeof(EmailTemplateTypeRes))]
        public int SenderPort { get; set; }

        /// <summary>
        /// Required rejects null, empty and whitespace-only text, then MaxLength allows at most 250
        /// characters; the same pair of rules guards the sender name, user name and password below.
        /// </summary>
        [Display(Name = "SenderHostNameLabel", ResourceType = typeof(EmailTemplateTypeRes))]
        [Required(ErrorMessageResourceName = "SenderHostNameRequired", ErrorMessageResourceType = typeof(EmailTemplateTypeRes))]
        [MaxLength(250, ErrorMessageResourceName = "SenderHostNameExceededMaxLength", ErrorMessageResourceType = typeof(EmailTemplateTypeRes))]
        public string SenderHostName { get; set; }

        [Display(Name = "SenderNameLabel", ResourceType = typeof(EmailTemplateTypeRes))]
        [Required(ErrorMessageResourceName = "SenderNameRequired", ErrorMessageResourceType = typeof(EmailTemplateTypeRes))]
        [MaxLength(250, ErrorMessageResourceName = "SenderNameExceededMaxLength", ErrorMessageResourceType = typeof(EmailTemplateTypeRes))]
        public string SenderName { get; set; }

        [Display(Name = "SenderUserNameLabel", ResourceType = typeof(EmailTemplateTypeRes))]
        [Required(ErrorMessageResourceName = "SenderUserNameRequired", ErrorMessageResourceType = typeof(EmailTemplateTypeRes))]
        [MaxLength(250, ErrorMessageResourceName = "SenderUserNameExceededMaxLength", ErrorMessageResourceType = typeof(EmailTemplateTypeRes))]
        public string SenderUserName { get; set; }

        [Display(Name = "SenderPasswordLabel", ResourceType = typeof(EmailTemplateTypeRes))]
        [Required(ErrorMessageResourceName = "SenderPasswordRequired", ErrorMessageResourceType = typeof(EmailTemplateTypeRes))]
        [MaxLength(250, ErrorMessageResourceName = "SenderPasswordExceededMaxLength", ErrorMessageResourceType = typeof(EmailTemplateTypeRes))]
        public string SenderPassword { get; set; }

        /// <summary>
        /// These flags carry no attributes, and attribute validation on NotificationTiming and
        /// Duration runs whatever they hold.
        /// </summary>
        public bool IsNotificationTimingEnabled { get; set; }

        public bool IsDurationEnabled { get; set; }

        [Display(Name = "IsActiveLabel", ResourceType = typeof(EmailTemplateTypeRes))]
        public bool IsActive { get; set; }

        /// <summary>
        /// Being nullable, MinVacationBalance may be left empty: Range treats null as valid and
        /// checks only a supplied value, so 0 fails but null passes.
        /// </summary>
        [Display(Name = "MinVacationBalanceLabel", ResourceType = typeof(EmailTemplateTypeRes))]
        [Range(1, int.MaxValue, ErrorMessageResourceName = "MinVacationBalanceRange", ErrorMessageResourceType = typeof(EmailTemplateTypeRes))]
        public int? MinVacationBalance { get; set; }

        public bool IsApply { get; set; }

        [Display(Name = "SenderFrom", ResourceType = typeof(EmailTemplateTypeRes))]
        [Required(ErrorMessageResourceName = "SenderFromNameRequired", ErrorMessageResourceType = typeof(EmailTemplateTypeRes))]
        [MaxLength(250, ErrorMessageResourceName = "SenderUserNameExceededMaxLength", ErrorMessageResourceType = typeof(EmailTemplateTypeRes))]
        public string SenderFrom { get; set; }

        [Display(Name = "SendToOldmanager", ResourceType = typeof(EmailTemplateTypeRes))]
        public bool IsSendToOldManager { get; set; }

        [Display(Name = "EnableSslLbl", ResourceType = typeof(EmailTemplateTypeRes))]
        public bool EnableSsl { get; set; }

        [Display(Name = "HaveUserAccountLabel", ResourceType = typeof(EmailTemplateTypeRes))]
        public bool HaveUserAccount { get; set; }

        [Display(Name = "EnableAttachmentLbl", ResourceType = typeof(EmailTemplateTypeRes))]
        public bool EnableAttachment { get; set; }

        public bool IsSendViaSMS { get; set; }

        /// <summary>
        /// The constructor starts this as an empty list, so callers can add receivers without a
        /// null check.
        /// </summary>
        public List<EmailRecieverDetailModel> EmailRecieverDetails { get; set; }

        /// <summary>
        /// Not set by the constructor, so EmailTemplate is null until a caller assigns it.
        /// </summary>
        public List<EmailTemplateModel> EmailTemplate { get; set; }

        public EmailTemplateTypeModel()
        {
            EmailRecieverDetails = new List<EmailRecieverDetailModel>();
        }
    }
}
