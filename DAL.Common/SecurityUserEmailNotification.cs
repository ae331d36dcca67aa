namespace DAL.Common
{
    using System;

    public partial class SecurityUserEmailNotification
    {
        public int SecurityUserCode { get; set; }
        public int EmailTemplateTypeCode { get; set; }
        public int SecurityUserEmailNotificationCode { get; set; }
    }
}
