namespace DAL.Common
{
    using System;

    public partial class ReportCountry
    {
        public int ReportCountryCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
