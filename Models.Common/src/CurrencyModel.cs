namespace Models.Common
{
    /// <summary>
    /// A currency that banks and exchange rates refer to.
    /// </summary>
    public class CurrencyModel
    {
        public int CurrencyCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }
    }
}
