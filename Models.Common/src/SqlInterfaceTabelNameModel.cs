namespace Models.Common
{
    /// <summary>
    /// A sql interface tabel name as the common repositories read and save it.
    /// </summary>
    public class SqlInterfaceTabelNameModel
    {
        public string ID { get; set; }

        public string TabelName { get; set; }
    }
}
