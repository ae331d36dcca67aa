namespace Models.Common
{
    /// <summary>
    /// An e-mail notification a security user receives.
    /// </summary>
    public class SecurityUserEmailNotificationModel
    {
        public int? SecurityUserEmailNotificationCode { get; set; }

        public int SecurityUserCode { get; set; }

        public int EmailTemplateTypeCode { get; set; }
    }
}
