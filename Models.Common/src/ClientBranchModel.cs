namespace Models.Common
{
    /// <summary>
    /// A client branch as the common repositories read and save it.
    /// </summary>
    public class ClientBranchModel
    {

    }
}
