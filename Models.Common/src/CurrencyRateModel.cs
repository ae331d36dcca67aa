namespace Models.Common
{
    /// <summary>
    /// A rate of a currency.
    /// </summary>
    public class CurrencyRateModel
    {
        public int CurrencyCode { get; set; }

        public decimal? Rate { get; set; }
    }
}
