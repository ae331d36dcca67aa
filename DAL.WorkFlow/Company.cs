namespace DAL.WorkFlow
{
    /// <summary>
    /// A row of the company table, read with Dapper ("select * from company").
    /// </summary>
    public partial class Company
    {
        public string CompanyName { get; set; }
        public string CompanyArabicName { get; set; }
    }
}
