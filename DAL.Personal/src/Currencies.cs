namespace DAL.Personal
{
    using System;

    public partial class Currencies
    {
        public int CurrencyCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
    }
}
