namespace Models.Base
{
    /// <summary>
    /// Whether a row is in use or marked deleted.
    /// </summary>
    public enum eRowStatusCode : byte
    {
        Added = 1,
        Deleted = 2
    }
}
