namespace DAL.Common
{
    using System;

    public partial class Notification
    {
        public int NotificationCode { get; set; }
        public string NotificationUsers { get; set; }
        public int NotificationTypeCode { get; set; }
        public int? EntityCode { get; set; }
        public DateTime CreationDate { get; set; }
        public string Subject { get; set; }
        public bool IsClosed { get; set; }
        public string Body { get; set; }
        public string NotificationUrl { get; set; }
    }
}
