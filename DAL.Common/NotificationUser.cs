namespace DAL.Common
{
    using System;

    public partial class NotificationUser
    {
        public int NotificationUserCode { get; set; }
        public int NotificationCode { get; set; }
        public int UserCode { get; set; }
        public bool IsReaded { get; set; }
        public virtual Notification Notification { get; set; }
        public bool IsOpened { get; set; }
        public bool ActionTaken { get; set; }
        public DateTime ReadingDate { get; set; }
        public virtual SecurityUser SecurityUser { get; set; }
    }
}
