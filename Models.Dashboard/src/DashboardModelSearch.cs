/*
 * Carries the filter values a dashboard query runs with: a date range, year and month,
 * day-of-month bounds, request and document types, employee, department, section, location,
 * vacation, penalty and promotion selections, sex and approval-state flags. Several filters appear
 * as a single code, a list and a string.
 */
using System;
using System.Collections.Generic;

namespace Models.Dashboard
{
    public class DashboardModelSearch
    {
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string SectionCodes { get; set; }
        /// <summary>
        /// Nullable, unlike Year, which is 0 when unset.
        /// </summary>
        public int? Month { get; set; }
        public int DaysMonthFrom { get; set; }
        public int DaysMonthTo { get; set; }
        public int RequiredDocumentTypeCode { get; set; }
        public int RequestTypeId { get; set; }
        /// <summary>
        /// Lists have no initializer, so they stay null until assigned.
        /// </summary>
        public List<int> ListRequestTypeId { get; set; } 
        public int EmployeeStausID { get; set; }
        public int UserCode { get; set; }
        public string EmployeeCodes { get; set; }
        public string EmployeeCodesFullOption { get; set; }
        public int Year { get; set; }
        public int TransactionTypeCode { get; set; }
        public string CountryCode { get; set; }
        /// <summary>
        /// Independent bools that default to false; nothing here requires exactly one of them to be
        /// set.
        /// </summary>
        public bool DeptPending { get; set; }
        public bool DeptAccepted { get; set; }
        public bool DeptRefused { get; set; }
        public List<string> srchDepartments { get; set; }
        public List<int> VacationCodes { get; set; }
        public string SrchLocations { get; set; }
        public string SrcVacationCode { get; set; }
        public int VacationCode { get; set; }
        public List<int> PenaltyCodes { get; set; }
        public string SrcPenaltyCode { get; set; }
        public int PenaltyCode { get; set; }
        public byte Sex { get; set; }
        public int? PromotionReasonCode { get; set; }
        public string SrcPromotionReasons { get; set; }
        public string SrcDepartmentCodes { get; set; }
        public string DepartmentCode { get; set; }
        public bool HaveEmployee { get; set; }
    }
}
