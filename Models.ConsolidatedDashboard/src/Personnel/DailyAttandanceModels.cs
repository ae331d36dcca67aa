/*
 * Plain data carriers for daily attendance: one row pairs a vacation code with a count of employee
 * attendance, its names and a colour value, and a search object holds date bounds, a single date,
 * code filters, branches and the user's option list. Only the search constructor sets any state.
 */
using Models.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.ConsolidatedDashboard.Personnel
{
    #region  Custom
    public class DailyAttandanceModel
    {
        public DailyAttandanceModel()
        {
        }
        public int VacationCode { get; set; }
        public int CountOfEmployeeAttendance { get; set; }
        public string Abbreviation { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public float MYColor { get; set; }
    }
    public class DailyAttandanceSearch
    {
        public DailyAttandanceSearch()
        {
            // Starting with an empty list lets callers add or iterate without a null check;
            // SrchBranches gets no default and starts null.
            UserFullOptionLst = new List<UserFullOptionModel>();
        }
        public DateTime FromAttandanceDate { get; set; }
        public DateTime ToAttandanceDate { get; set; }
        public DateTime AttandanceDate { get; set; }
        public string SectionCodes { get; set; }
        public int VacationCode { get; set; }
        public int? CareerLevelCode  { get; set; }
        public string VacationTypeCodes { get; set; }
        public string EmployeeCodes { get; set; }
        public List<int> SrchBranches { get; set; }
        public int CentralVacationCode { get; set; }
        public int? CentralCareerLevelCode  { get; set; }
        public int BranchCode { get; set; }
        public string BranchName { get; set; }
        public List<UserFullOptionModel> UserFullOptionLst { get; set; }
    }
    #endregion
}
