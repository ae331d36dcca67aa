namespace Models.Common
{
    /// <summary>
    /// A configuration parameter of the system: its key and its value.
    /// </summary>
    public class ConfigParameterModel
    {
        public string ConfigKey { get; set; }

        public string ConfigValue { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public int? ConfigCategoryCode { get; set; }

        public int? OrderNo { get; set; }
    }
}
