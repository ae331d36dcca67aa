namespace Models.Base
{
    /// <summary>
    /// Marks a model whose changes are written to the audit trail.
    /// </summary>
    public interface IAuditModel
    {
    }
}
