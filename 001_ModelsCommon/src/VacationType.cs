namespace Models.Common
{
    /// <summary>
    /// Kinds of vacation request.
    /// </summary>
    public enum VacationType
    {
        VacationRequest = 1
    }
}
