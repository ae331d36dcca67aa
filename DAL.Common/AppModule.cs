namespace DAL.Common
{
    using System;

    public partial class AppModule
    {
        public int AppModuleCode { get; set; }
        public bool IsLicensed { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
    }
}
