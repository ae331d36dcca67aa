namespace Models.Common
{
    /// <summary>
    /// Outcomes of saving or deleting a security user.
    /// </summary>
    public enum OperationResult
    {
        Success = 1,
        UserDublicate,
        EmployeeUserDublicate,
        CantDelete
    }
}
