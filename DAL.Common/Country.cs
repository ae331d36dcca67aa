namespace DAL.Common
{
    using System;

    public partial class Country
    {
        public int CountryCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
    }
}
