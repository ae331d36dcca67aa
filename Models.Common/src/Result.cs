namespace Models.Common
{
    /// <summary>
    /// Outcome of a save that was refused.
    /// </summary>
    public enum Result
    {
        NoSave = 0
    }
}
