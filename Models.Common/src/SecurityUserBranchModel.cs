namespace Models.Common
{
    /// <summary>
    /// A branch a security user may work in.
    /// </summary>
    public class SecurityUserBranchModel
    {
    }
}
