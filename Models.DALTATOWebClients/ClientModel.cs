namespace Models.DALTATOWebClients
{
    /// <summary>
    /// A licensed client (customer) of the application.
    /// </summary>
    public class ClientModel
    {
    }
}
