namespace Models.WorkFlow
{
    /// <summary>
    /// A file attached to a signature step of a request.
    /// </summary>
    public class RequestSignaturesFileModel
    {
    }
}
