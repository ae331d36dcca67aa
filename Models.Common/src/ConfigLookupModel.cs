namespace Models.Common
{
    /// <summary>
    /// A config lookup as the common repositories read and save it.
    /// </summary>
    public class ConfigLookupModel
    {
        public string Arabic_Name { get; set; }

        public int ConfigLookupCode { get; set; }

        public string Name { get; set; }
    }
}
