namespace DAL.Common
{
    using System;

    public partial class Companies
    {
        public int CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public string CompanyArabicName { get; set; }
    }
}
