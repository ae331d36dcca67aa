namespace Models.Common
{
    /// <summary>
    /// Outcome of an edit that found nothing to change.
    /// </summary>
    public enum OperationStatus
    {
        NoDataChanged = 2
    }
}
