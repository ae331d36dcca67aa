namespace DAL.Common
{
    using System;

    public partial class MobileNotificationTemplate
    {
        public int MobileNotificationTemplateCode { get; set; }
        public int? RequestTypeCode { get; set; }
        public int MobileNotificationTypeCode { get; set; }
    }
}
