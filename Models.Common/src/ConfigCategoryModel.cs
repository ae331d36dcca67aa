namespace Models.Common
{
    /// <summary>
    /// A config category as the common repositories read and save it.
    /// </summary>
    public class ConfigCategoryModel
    {
        public string Arabic_Name { get; set; }

        public int ConfigCategoryCode { get; set; }

        public string Name { get; set; }
    }
}
