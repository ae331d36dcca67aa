namespace Models.Base
{
    /// <summary>
    /// Unit of a scheduled interval.
    /// </summary>
    public enum eIntervalType
    {
        Seconds = 1,
        Minutes = 2,
        Hours = 3,
        Days = 4,
        Months = 5
    }
}
