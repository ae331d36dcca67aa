namespace Models.Common
{
    /// <summary>
    /// Outcomes a repository leaves in OperationResult; NONE is nothing done yet.
    /// </summary>
    public enum EnumOperationResult
    {
        NONE = 0,
        Success = 1,
        SAVE_MODEL,
        AlreadyExist,
        MaxCountExceeded,
        RelationExist
    }
}
