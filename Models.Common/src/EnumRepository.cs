namespace Models.Common
{
    /// <summary>
    /// OperationResult codes of a save: nothing written (the values were already saved) or success.
    /// </summary>
    public enum EnumRepository
    {
        DontSavedBefore = 0,
        OperationSuccessful = 1
    }
}
