namespace DAL.Common
{
    using System;
    using System.Collections.Generic;

    public partial class ConfigCategory
    {
        public ConfigCategory()
        {
            this.ConfigCategoryModules = new HashSet<ConfigCategoryModule>();
        }

        public int ConfigCategoryCode { get; set; }
        public virtual ICollection<ConfigCategoryModule> ConfigCategoryModules { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
