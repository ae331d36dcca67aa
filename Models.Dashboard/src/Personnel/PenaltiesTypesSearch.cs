/*
 * Holds filter criteria for penalty type queries: a date range, department and section selectors,
 * and a vacation code.
 */
using System;

namespace Models.Dashboard.Personnel
{
    public class PenaltiesTypesSearch
    {
        public DateTime FromPenaltyTypeDate { get; set; }
        public DateTime ToPenaltyTypeDate { get; set; }
        /// <summary>
        /// SrchDepartment and UserDepartment are separate strings, and neither fills the other.
        /// </summary>
        public string SrchDepartment { get; set; }
        public string UserDepartment { get; set; }
        public string SectionCodes { get; set; }
        public int VacationCode { get; set; }
    }
}
