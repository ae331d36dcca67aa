namespace Models.Common
{
    /// <summary>
    /// A city of a country.
    /// </summary>
    public class CityModel
    {
    }
}
