namespace Models.Common
{
    /// <summary>
    /// A security privilege action as the common repositories read and save it.
    /// </summary>
    public class SecurityPrivilegeActionModel
    {

    }
}
