/*
 * Search parameters for dashboard queries: single branch, division, department, section and
 * position codes, a date range, period and year values, and several type and status ids.
 */
using System;

namespace Models.ConsolidatedDashboard
{
    public class DashboardModelSearch
    {
        public int BranchCode { get; set; }
        public string BranchName { get; set; }
        public string DivisionCode { get; set; }
        public string DepartmentCode { get; set; }
        public string SectionCode { get; set; }
        public string PositionCode { get;  set; }
        /// <summary>
        /// FromDate and ToDate are non-nullable, so an unset range reads as DateTime.MinValue for
        /// both ends.
        /// </summary>
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        /// <summary>
        /// SectionCodes and EmployeeCodes are single strings, so they can hold several codes only
        /// if those are packed into one text value.
        /// </summary>
        public string SectionCodes { get; set; }
        public int? Period { get; set; }
        public int DaysMonthFrom { get; set; }
        public int DaysMonthTo { get; set; }
        public int RequiredDocumentTypeCode { get; set; }
        public int RequestTypeId { get; set; }
        public int EmployeeStatusId { get; set; }
        public int UserCode { get; set; }
        public string EmployeeCodes { get; set; }

        public int PYear { get; set; }
        public int? TransactionTypeCode { get; set; }

        public string CountryCode { get; set; }
    }
}
