/*
 * Carries the search criteria for branch staff replacement lists: a branch, a country, an optional
 * request code and location, and lists of section codes, user employee codes and user location
 * codes that narrow the search.
 */
using System.Collections.Generic;

namespace Models.WorkFlow
{
    /// <summary>
    /// Class for getting search criteria for branch staff replacement lists.
    /// </summary>
    public class BranchStaffReplacementDataSearchModel
    {
        #region Public Properties

        public int? NewEmployeesRequestCode { get; set; }   

        public int BranchId { get; set; }

        public string Country { get; set; }

        public List<string> SectionCode { get; set; }

        public List<int> UserEmployees { get; set; }

        public List<byte> SrchUserLocations { get; set; }

        public byte? LocationCode { get; set; }
        #endregion

    }
}
