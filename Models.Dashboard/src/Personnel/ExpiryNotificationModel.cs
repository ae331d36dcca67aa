/*
 * Holds one expiring item for an employee: code, names, section, expiry date and notification
 * code.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.Dashboard.Personnel
{
    public class ExpiryNotificationModel
    {
        public int EmployeeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string SectionName { get; set; }
        /// <summary>
        /// The blank line does not detach this attribute, which still applies to ExpireDate and
        /// renders it as year-month-day.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]

        public DateTime ExpireDate { get; set; }
        public int ExpiryNotificationCode { get; set; }
    }
}
