namespace DAL.Common
{
    using System;

    public partial class ExchangeRate
    {
        public int ExchangeRateId { get; set; }
        public virtual Currencies Currency { get; set; }
        public double Rate { get; set; }
        public DateTime RateDate { get; set; }
        public int CurrencyCode { get; set; }
    }
}
