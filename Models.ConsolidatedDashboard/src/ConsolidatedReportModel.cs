/*
 * Lists one consolidated report by an int code, with display names and report names in English and
 * Arabic.
 */
namespace Models.ConsolidatedDashboard
{
    public class ConsolidatedReportModel
    {
        public int ConsolidatedReportCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string ReportName { get; set; }
        public string ReportNameAr { get; set; }
    }
}
