namespace DAL.Common
{
    using System;
    using System.Collections.Generic;

    public partial class Currencies
    {
        public Currencies()
        {
            this.ExchangeRates = new HashSet<ExchangeRate>();
        }

        public int CurrencyCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public virtual ICollection<ExchangeRate> ExchangeRates { get; set; }
    }
}
