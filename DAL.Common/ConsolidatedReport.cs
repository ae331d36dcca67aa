namespace DAL.Common
{
    using System;

    public partial class ConsolidatedReport
    {
        public int ConsolidatedReportCode { get; set; }
        public bool IsForAllBranchs { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string ReportName { get; set; }
        public string ReportNameAr { get; set; }
    }
}
