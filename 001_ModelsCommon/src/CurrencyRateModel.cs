namespace Models.Common
{
    /// <summary>
    /// A rate of a currency.
    /// </summary>
    public class CurrencyRateModel
    {
    }
}
