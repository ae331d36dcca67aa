namespace Models.DALTATOWebClients
{
    /// <summary>
    /// An API that the client may call, with its address.
    /// </summary>
    public class ClientAPIWithURLModel
    {
        public int ApiId { get; set; }

        public string ApiNameAr { get; set; }

        public string ApiUrl { get; set; }
    }
}
