namespace DAL.Common
{
    using System;
    using System.Collections.Generic;

    public partial class Notification
    {
        public Notification()
        {
            this.NotificationUsers = new HashSet<NotificationUser>();
        }

        public int NotificationCode { get; set; }
        public virtual ICollection<NotificationUser> NotificationUsers { get; set; }
        public int NotificationTypeCode { get; set; }
        public int? EntityCode { get; set; }
        public DateTime CreationDate { get; set; }
        public string Subject { get; set; }
        public bool IsClosed { get; set; }
        public string Body { get; set; }
        public string NotificationUrl { get; set; }
    }
}
