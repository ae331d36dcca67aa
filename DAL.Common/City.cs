namespace DAL.Common
{
    using System;

    public partial class City
    {
        public int CityCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public virtual Country Country { get; set; }
        public int? CountryCode { get; set; }
        public int? MappingCode { get; set; }
    }
}
