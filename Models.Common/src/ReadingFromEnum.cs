namespace Models.Common
{
    /// <summary>
    /// Which database a kind of employee data is read from (a config value such as QualificationsRead).
    /// </summary>
    public enum ReadingFromEnum
    {
        HR = 1,
        PayRoll = 2
    }
}
