/*
 * Holds two lists for a branch's staff replacement view: branch employees and staff replacement
 * entries. Each employee exposes its contract expiry both as a nullable date and as ready-made
 * display text.
 */
using System;
using System.Collections.Generic;

namespace Models.WorkFlow
{
    /// <summary>
    /// Class for containing branch staff replacement lists.
    /// </summary>
    public class BranchStaffReplacementDataModel
    {
        #region Public Properties

        public List<BranchEmployeesModel> BranchEmployees { get; set; }

        public List<StaffReplacementModel> StaffReplacement { get; set; } 
        #endregion
    }

    public class BranchEmployeesModel
    {
        #region Public Properties

        public int EmployeeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public DateTime? ContractExpireDate { get; set; }
        /// <summary>
        /// Read-only text form of ContractExpireDate as a two-digit day, a two-digit month and a
        /// four-digit year joined by dashes. No culture is passed, so the current culture's
        /// calendar decides the numbers.
        /// </summary>
        public string ContractEndDate
        {
            get
            {
                if(ContractExpireDate.HasValue)
                    return ContractExpireDate.Value.ToString("dd-MM-yyyy");
                // An unset expiry date gives an empty string rather than null, so callers can show
                // it directly.
                return "";
            }
        }
        #endregion
    }
}
