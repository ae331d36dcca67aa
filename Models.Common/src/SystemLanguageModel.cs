namespace Models.Common
{
    /// <summary>
    /// A system language as the common repositories read and save it.
    /// </summary>
    public class SystemLanguageModel
    {
        public string Direction { get; set; }

        public int LanguageCode { get; set; }

        public string Name { get; set; }

        public string Symbol { get; set; }
    }
}
