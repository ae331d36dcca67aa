namespace Models.Common
{
    /// <summary>
    /// A sql interface columns name as the common repositories read and save it.
    /// </summary>
    public class SqlInterfaceColumnsNameModel
    {
        public string ColumnsName { get; set; }

        public string ColumnsNameID { get; set; }
    }
}
