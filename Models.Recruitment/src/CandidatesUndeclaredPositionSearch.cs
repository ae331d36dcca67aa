/*
 * Search request extending QuickSearchModel with a position code string and non-nullable recruit
 * employee and recruit job codes.
 */
using System;
using Models.Base;

namespace Models.Recruitment
{
    public  class CandidatesUndeclaredPositionSearch : QuickSearchModel
    {
        public String PositionCode { get; set; }
        public int RecruitEmployeeCode { get; set; }
        public int RecruitJobCode { get; set; }
    }
}
