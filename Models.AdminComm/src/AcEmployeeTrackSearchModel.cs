/*
 * Holds search filters for employee tracks on top of QuickSearchModel. A separate class carries
 * the criteria for checking which employees already have tracks.
 */
using Models.Base;
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class AcEmployeeTrackSearchModel : QuickSearchModel
    {
        public int? TransactionTypeCode { get; set; }
        public int? EmployeeCode { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can add section codes or enumerate them without a
        /// null check.
        /// </summary>
        public List<string> SectionCode { get; set; } = new List<string>();
        public bool IsSearch { get; set; }
    }

    public class CheckEmployeesHaveTrackSearchModel
    {
        public string SectionCode { get; set; }
        public List<int> UserEmployees { get; set; }
        public byte? LocationCode { get; set; }
        public List<byte> SrchUserLocations { get; set; }
        public string Country { get; set; }
    }
}
