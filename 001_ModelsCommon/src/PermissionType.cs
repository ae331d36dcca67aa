namespace Models.Common
{
    /// <summary>
    /// Kinds of permission request.
    /// </summary>
    public enum PermissionType
    {
        Permission = 1,
        Overtime,
        BookOverTimeOffical
    }
}
