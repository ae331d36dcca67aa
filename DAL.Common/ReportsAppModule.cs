namespace DAL.Common
{
    using System;

    public partial class ReportsAppModule
    {
        public int ReportCode { get; set; }
        public int? AppModuleCode { get; set; }
    }
}
