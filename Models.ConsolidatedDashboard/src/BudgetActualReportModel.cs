/*
 * Holds actual and budget counts for one string DepartmentCode together with an int BranchGroupId.
 */
namespace Models.ConsolidatedDashboard
{
    public class BudgetActualReportModel
    {
        public int ActualCount { get; set; }
        public int BudgetCount { get; set; }
        public string DepartmentCode { get; set; }

        public int BranchGroupId { get; set; }
    }
}
