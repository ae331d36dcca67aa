namespace Models.DALTATOWebClients
{
    /// <summary>
    /// An API that the client may call.
    /// </summary>
    public class ClientAPIModel
    {
        public int ApiId { get; set; }

        public string ApiName { get; set; }
    }
}
