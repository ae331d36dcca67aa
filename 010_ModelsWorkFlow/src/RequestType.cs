namespace Models.WorkFlow
{
    /// <summary>
    /// The kinds of workflow request.
    /// </summary>
    public enum RequestType
    {
    }
}
