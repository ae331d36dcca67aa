/*
 * One row of seven head-count figures (employees, task force in and out, hirings, resignations,
 * budget and actual) keyed by department and section codes.
 */
namespace Models.ConsolidatedDashboard
{
    public class BudgetWithTaskForceModel
    {
        public int EmpCount { get; set; }
        public int TaskForceInCount { get; set; }
        public int TaskForceOutCount { get; set; }
        public int EmpHiringCount { get; set; }
        public int EmpResignationCount { get; set; }
        public int BudgetCount { get; set; }
        public int ActualCount { get; set; }
        public string DepartmentCode { get; set; }

        public string SectionCode { get; set; }

        /// <summary>
        /// A single string rather than a list, even though the name is plural.
        /// </summary>
        public string BranchTaskForceCodes { get; set; }
    }
}
