namespace Models.Common
{
    /// <summary>
    /// A city of a country.
    /// </summary>
    public class CityModel
    {
        public int CityCode { get; set; }

        public string Arabic_Name { get; set; }

        public string Name { get; set; }

        public string CountryName { get; set; }
    }
}
