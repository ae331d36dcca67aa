namespace Models.Common
{
    /// <summary>
    /// A user from outside the organisation, such as a job applicant.
    /// </summary>
    public class ForeignerUserModel
    {
    }
}
