namespace Models.Common
{
    /// <summary>
    /// A recipient of a notification.
    /// </summary>
    public class NotificationUserModel
    {
        public int UserCode { get; set; }

        public bool IsReaded { get; set; }
    }
}
