/*
 * Holds filter criteria for salary statistics queries: a date range, month and year, status, and
 * section, department and employee codes given as strings. Unset numeric fields stay 0 and unset
 * dates stay DateTime.MinValue.
 */
using System;

namespace Models.Dashboard.Payroll
{
    public class EmployeeSalaryStatisticsSearch
    {
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string SectionCodes { get; set; }
        public int Month { get; set; }
        public int Year { get; set; }
        public int DaysMonthFrom { get; set; }
        public int EmployeeStausID { get; set; }
        public string DepartmentCode { get; set; }
        public string EmployeeCodes { get; set; }

        public string EmployeeCodesFullOption { get; set; }
    }
}
