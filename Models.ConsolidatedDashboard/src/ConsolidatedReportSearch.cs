/*
 * Filter set for consolidated reports: a branch and report code, an employee code range, nullable
 * hiring, attendance and resignation date ranges, central and plain code lists, an active flag,
 * and a year and month. The lists are null unless assigned, and the nullable dates stay null when
 * not given.
 */
using System;
using System.Collections.Generic;

namespace Models.ConsolidatedDashboard
{
    public class ConsolidatedReportSearch
    {
        public int BranchCode { get; set; }
        public int ReportCode { get; set; }

        public int FromEmployeeCode { get; set; }
        public int ToEmployeeCode { get; set; }

        public System.DateTime? HiringFromDate { get; set; }
        public System.DateTime? HiringToDate { get; set; }
        public DateTime? FirstAttendaceDate { get; set; }
        public DateTime? SecondAttendaceDate { get; set; }

        public System.DateTime? ResignationFromDate { get; set; }
        public System.DateTime? ResignationToDate { get; set; }

        public List<string> DivisionCentralCodeList { get; set; }
        public List<string> DepartmentCentralCodeList { get; set; }
        public List<string> SectionCentralCodeList { get; set; }

        public List<int> BranchCodeList { get; set; }
        /// <summary>
        /// A nullable byte, so leaving the flag unset is a third state apart from 0 and nonzero.
        /// </summary>
        public Byte? IsActive { get; set; }

        public List<string> DivisionCodeList { get; set; }
        public List<string> DepartmentCodeList { get; set; }
        public List<string> SectionCodeList { get; set; }

        public int Year { get; set; }

        public int Month { get; set; }
    }
}
