namespace DAL.Common
{
    using System;

    public partial class MobileNotificationType
    {
        public int MobileNotificationTypeCode { get; set; }
    }
}
