namespace Models.WorkFlow
{
    /// <summary>
    /// The state of a resignation request.
    /// </summary>
    public enum ResignationRequestStatus
    {
        Approved = 1
    }
}
