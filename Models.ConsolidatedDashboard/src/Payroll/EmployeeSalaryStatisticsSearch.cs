/*
 * Salary statistics filter criteria: a list of branch IDs plus a single branch code, a year and
 * month, and band, status, section and country filters.
 */
using System.Collections.Generic;

namespace Models.ConsolidatedDashboard.Payroll
{
    public class EmployeeSalaryStatisticsSearch
    {
        public List<int> BranchesIdz { get; set; }
        public int BranchCode { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        public int BandCode { get; set; }
        public int EmployeeStatus { get; set; }
        public string SectionCode { get; set; }
        public string CountryCode { get; set; }
    }
}
