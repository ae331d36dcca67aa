namespace Models.Common
{
    /// <summary>
    /// Kinds of vacation request. Its code follows Models.WorkFlow.RequestType's (1-45), since one switch over
    /// request types (MobileNotificationTemplateRepository) tells them apart.
    /// </summary>
    public enum VacationType
    {
        VacationRequest = 46
    }
}
