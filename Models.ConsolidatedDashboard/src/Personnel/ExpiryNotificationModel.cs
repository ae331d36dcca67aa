/*
 * Two data classes for expiry notifications. ExpiryNotificationModel holds one result row:
 * employee, section, expire date, notification code and branch code. ExpiryNotificationSearch
 * holds the criteria used to find such rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.ConsolidatedDashboard.Personnel
{
    public class ExpiryNotificationModel
    {
        public int EmployeeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string SectionName { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime ExpireDate { get; set; }

        public int ExpiryNotificationCode { get; set; }
        public int BranchCode { get; set; }
    }

    public class ExpiryNotificationSearch
    {
        /// <summary>
        /// Nullable, so a search can leave the notification code unset. FromDate and ToDate are not
        /// nullable and default to DateTime.MinValue.
        /// </summary>
        public int? ExpiryNotificationCode { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        /// <summary>
        /// Section and employee filters are single strings, whereas branches come as a
        /// List&lt;int&gt; in SrchBranches.
        /// </summary>
        public string SectionCodes { get; set; }
        public string EmployeeCodes { get; set; }
        public List<int> SrchBranches { get; set; }
        public int BranchCode { get; set; }
        public string BranchName { get; set; }
        public int SearchType { get; set; }
    }
}
