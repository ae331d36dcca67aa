namespace Models.DALTATOWebClients
{
    /// <summary>
    /// A branch of the client that a user signs in to.
    /// </summary>
    public class BranchModel
    {
    }
}
