namespace Models.WorkFlow
{
    /// <summary>
    /// A file attached to a signature step of a request (API shape).
    /// </summary>
    public class ApiRequestSignaturesFileModel
    {
    }
}
