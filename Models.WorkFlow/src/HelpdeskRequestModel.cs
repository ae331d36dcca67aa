namespace Models.WorkFlow
{
    /// <summary>
    /// A helpdesk request.
    /// </summary>
    public class HelpdeskRequestModel
    {
    }
}
