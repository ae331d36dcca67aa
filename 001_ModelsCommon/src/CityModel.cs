namespace Models.Common
{
    /// <summary>
    /// A currency that banks and exchange rates refer to.
    /// </summary>
    public class CityModel
    {
    }
}
