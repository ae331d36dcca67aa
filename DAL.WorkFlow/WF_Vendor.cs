namespace DAL.WorkFlow
{
    /// <summary>
    /// A row of the WF_Vendor table, read with Dapper.
    /// </summary>
    public partial class WF_Vendor
    {
        public int? VendorCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
