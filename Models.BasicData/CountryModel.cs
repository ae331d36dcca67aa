namespace Models.BasicData
{
    /// <summary>
    /// A country of the basic data.
    /// </summary>
    public class CountryModel
    {
    }
}
