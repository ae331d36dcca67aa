namespace Models.Common
{
    /// <summary>
    /// An application module a report belongs to.
    /// </summary>
    public class ReportsAppModuleModel
    {
        public int ReportCode { get; set; }

        public int AppModuleCode { get; set; }
    }
}
