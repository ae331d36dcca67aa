/*
 * Flat dashboard row for one employee, holding identity, section, document and request details,
 * several dates, clock-in and clock-out text and a net amount, with no behaviour.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.ConsolidatedDashboard.Personnel
{
    public class EmployeeDashboardModel
    {
        public int EmployeeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// The format shows dates as year-month-day in both display and edit mode; since the
        /// property is not nullable, an unset date still shows DateTime.MinValue.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime BirthDate { get; set; }
        public string SectionName { get; set; }
        public string RequiredDocumentType { get; set; }
        public int RequiredDocumentTypeCode { get; set; }
        public string RequestTypeName { get; set; } 
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime RequestDate { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime  ResignationDate{get; set;}
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime  HiringDate{get; set;}
        /// <summary>
        /// Times are kept as plain strings, so nothing here parses or checks them.
        /// </summary>
        public string AcTimeIn { get; set; }
        public string AcTimeOut { get; set; }
        public string UserPendingName { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime AttandanceDate { get; set; }
        public double LocalNet { get; set; }
    }
}
