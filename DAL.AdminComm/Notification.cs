namespace DAL.AdminComm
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
        public int? EntityCode { get; set; }

        public virtual ICollection<NotificationUser> NotificationUsers { get; set; }
    }
}
