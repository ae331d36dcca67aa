namespace Models.Common
{
    /// <summary>
    /// An e-mail notification a security user receives.
    /// </summary>
    public class SecurityUserEmailNotificationModel
    {
    }
}
