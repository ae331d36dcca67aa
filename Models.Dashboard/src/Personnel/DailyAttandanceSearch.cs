/*
 * Holds filter criteria for daily attendance queries: a date range and a single date, section,
 * vacation, career level and employee selectors.
 */
using Models.Dashboard.Personnel;
using System;

namespace Models.Dashboard.Personnel
{
    public class DailyAttandanceSearch
    {
        public DateTime FromAttandanceDate { get; set; }
        public DateTime ToAttandanceDate { get; set; }
        public DateTime AttandanceDate { get; set; }
        public string SectionCodes { get; set; }
        public int VacationCode { get; set; }
        /// <summary>
        /// CareerLevelCode is nullable, so "no level filter" (null) differs from code 0.
        /// </summary>
        public int? CareerLevelCode { get; set; }
        /// <summary>
        /// VacationTypeCodes is a string that sits alongside the single int VacationCode. Neither
        /// is derived from the other.
        /// </summary>
        public string VacationTypeCodes { get; set; }
        public string EmployeeCodes { get; set; }

        public string EmployeeCodesFullOption { get; set; }
    }
}
