/*
 * Holds one consolidated report's code, names in two languages, report names, and whether it
 * applies to all branches.
 */
using Models.Base;

namespace Models.Common
{
    public class ConsolidatedReportModel
    {
        public int ConsolidatedReportCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public string ReportName { get; set; }

        public string ReportNameAr { get; set; }

        public bool IsForAllBranchs { get; set; }
    }
}
