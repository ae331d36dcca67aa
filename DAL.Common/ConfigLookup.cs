namespace DAL.Common
{
    using System;

    public partial class ConfigLookup
    {
        public int ConfigLookupCode { get; set; }
        public string ConfigKey { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
