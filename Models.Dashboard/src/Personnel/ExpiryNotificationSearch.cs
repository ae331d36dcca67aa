/*
 * Holds filter criteria for expiry notification queries: an optional notification code, a date
 * range, section and employee codes, and a search type number.
 */
using System;

namespace Models.Dashboard.Personnel
{
    public class ExpiryNotificationSearch
    {
        /// <summary>
        /// The code is nullable, so null can mean no code filter, as distinct from 0.
        /// </summary>
        public Nullable<int> ExpiryNotificationCode { get; set; }
        public System.DateTime FromDate { get; set; }
        public System.DateTime ToDate { get; set; }
        public string SectionCodes { get; set; }
        public string EmployeeCodes { get; set; }

        public string EmployeeCodesFullOption { get; set; }

        public int SearchType { get; set; }
    }
}
