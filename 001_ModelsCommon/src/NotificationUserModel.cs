namespace Models.Common
{
    /// <summary>
    /// A recipient of a notification.
    /// </summary>
    public class NotificationUserModel
    {
    }
}
