namespace Models.Common
{
    /// <summary>
    /// Kinds of permission request. Codes follow VacationType's and Models.WorkFlow.RequestType's, since one switch
    /// over request types (MobileNotificationTemplateRepository) tells them apart.
    /// </summary>
    public enum PermissionType
    {
        Permission = 47,
        Overtime,
        BookOverTimeOffical
    }
}
