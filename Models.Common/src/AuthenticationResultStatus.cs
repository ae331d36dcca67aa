namespace Models.Common
{
    /// <summary>
    /// Outcome of a sign-in as SecurityLoginLog.Status records it.
    /// </summary>
    public enum AuthenticationResultStatus
    {
        Succeeded = 1,
        Failed
    }
}
