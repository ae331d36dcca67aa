namespace Models.Common
{
    /// <summary>
    /// A country.
    /// </summary>
    public class CountryModel
    {
    }
}
