namespace DAL.WorkFlow
{
    /// <summary>
    /// A row of the INV_Stores table, read with Dapper.
    /// </summary>
    public partial class INV_Stores
    {
        public int StoreCode { get; set; }
        public string StoreNumber { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string GLAccount { get; set; }
        public bool? Closed { get; set; }
    }
}
