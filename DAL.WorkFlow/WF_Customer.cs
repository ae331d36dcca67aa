namespace DAL.WorkFlow
{
    /// <summary>
    /// A row of the WF_Customer table, read with Dapper.
    /// </summary>
    public partial class WF_Customer
    {
        public int? CustomerCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
