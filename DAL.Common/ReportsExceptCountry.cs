namespace DAL.Common
{
    using System;

    public partial class ReportsExceptCountry
    {
        public int ReportCode { get; set; }
        public int CountryCode { get; set; }
    }
}
