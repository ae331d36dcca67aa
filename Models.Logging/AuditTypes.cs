namespace Models.Logging
{
    /// <summary>
    /// The kind of change an audit entry records; each value is the character stored in
    /// AuditData.AuditType ("C", "U", "D").
    /// </summary>
    public enum AuditTypes
    {
        Create = 'C',
        Update = 'U',
        Delete = 'D'
    }
}
