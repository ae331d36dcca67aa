namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class NotificationUser
    {
        public int NotificationUserCode { get; set; }
        public int NotificationCode { get; set; }
        public int UserCode { get; set; }

        public virtual Notification Notification { get; set; }
    }
}
