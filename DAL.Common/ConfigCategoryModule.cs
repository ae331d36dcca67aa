namespace DAL.Common
{
    using System;

    public partial class ConfigCategoryModule
    {
        public int ConfigCategoryCode { get; set; }
        public virtual AppModule AppModule { get; set; }
    }
}
