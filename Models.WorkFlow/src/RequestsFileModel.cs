namespace Models.WorkFlow
{
    /// <summary>
    /// A file attached to a request.
    /// </summary>
    public class RequestsFileModel
    {
    }
}
