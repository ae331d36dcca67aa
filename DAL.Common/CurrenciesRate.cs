namespace DAL.Common
{
    using System;

    public partial class CurrenciesRate
    {
        public int CurrencyCode { get; set; }
        public int? PYear { get; set; }
        public string Period { get; set; }
        public decimal? Rate { get; set; }
    }
}
