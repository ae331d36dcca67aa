/*
 * Flat row of vacation balance figures for one employee in one PYear and Period, identified by
 * SerialAuto. Most figures are nullable doubles grouped by the prefixes P, Due, B, C, Dis and T,
 * each combined with Annual, DayOff, Holidays and Other. Sick appears with P, Due, C, Dis and T
 * but not with B. There is no logic, so nothing here keeps the families consistent with each
 * other.
 */
using System;

namespace Models.WorkFlow
{
    public class VacationsBalancesModel
    {
        public int SerialAuto { get; set; }
        public short PYear { get; set; }
        /// <summary>
        /// Period is a byte with no range check, so any value from 0 to 255 can be stored.
        /// </summary>
        public byte Period { get; set; }
        public int EmployeeCode { get; set; }
        /// <summary>
        /// Null and 0 differ here. With C# lifted operators, PAnnual null plus DueAnnual 2.5 gives
        /// null, not 2.5, so sums must decide how to treat null.
        /// </summary>
        public double? PAnnual { get; set; }
        public double? PDayOff { get; set; }
        public double? PHolidays { get; set; }
        public double? POther { get; set; }
        public double? DueAnnual { get; set; }
        public double? DueDayOff { get; set; }
        public double? DueHolidays { get; set; }
        public double? DueOther { get; set; }
        public double? BAnnual { get; set; }
        public double? BDayOff { get; set; }
        public double? BHolidays { get; set; }
        public double? BOther { get; set; }
        public double? CAnnual { get; set; }
        public double? CDayOff { get; set; }
        public double? CHolidays { get; set; }
        public double? COther { get; set; }
        public double? DisAnnual { get; set; }
        public double? DisDayOff { get; set; }
        public double? DisHolidays { get; set; }
        public double? DisOther { get; set; }
        public double? TAnnual { get; set; }
        public double? TDayOff { get; set; }
        public double? THolidays { get; set; }
        public double? TOther { get; set; }
        /// <summary>
        /// Thirty-one numbered nullable doubles, C1 through C31, follow in sequence.
        /// </summary>
        public double? C1 { get; set; }
        public double? C2 { get; set; }
        public double? C3 { get; set; }
        public double? C4 { get; set; }
        public double? C5 { get; set; }
        public double? C6 { get; set; }
        public double? C7 { get; set; }
        public double? C8 { get; set; }
        public double? C9 { get; set; }
        public double? C10 { get; set; }
        public double? C11 { get; set; }
        public double? C12 { get; set; }
        public double? C13 { get; set; }
        public double? C14 { get; set; }
        public double? C15 { get; set; }
        public double? C16 { get; set; }
        public double? C17 { get; set; }
        public double? C18 { get; set; }
        public double? C19 { get; set; }
        public double? C20 { get; set; }
        public double? C21 { get; set; }
        public double? C22 { get; set; }
        public double? C23 { get; set; }
        public double? C24 { get; set; }
        public double? C25 { get; set; }
        public double? C26 { get; set; }
        public double? C27 { get; set; }
        public double? C28 { get; set; }
        public double? C29 { get; set; }
        public double? C30 { get; set; }
        public double? C31 { get; set; }
        /// <summary>
        /// Closed is a nullable int here, unlike the bool? Closed in ReportNewHireRequestModel.
        /// </summary>
        public int? Closed { get; set; }
        public DateTime? MDT { get; set; }
        /// <summary>
        /// The Sick family sits apart from the other four and has no B member.
        /// </summary>
        public double? PSick { get; set; }
        public double? DueSick { get; set; }
        public double? CSick { get; set; }
        public double? DisSick { get; set; }
        public double? TSick { get; set; }
        /// <summary>
        /// The ClosingMonth, EndYear and EndContract variants exist for Annual, DayOff, Holidays
        /// and Other only, with no Sick variant of any of them.
        /// </summary>
        public double? TAnnualClosingMonth { get; set; }
        public double? TDayOffClosingMonth { get; set; }
        public double? THolidaysClosingMonth { get; set; }
        public double? TOtherClosingMonth { get; set; }
        public double? TAnnualEndYear { get; set; }
        public double? TDayOffEndYear { get; set; }
        public double? THolidaysEndYear { get; set; }
        public double? TOtherEndYear { get; set; }
        public double? TAnnualEndContract { get; set; }
        public double? TDayOffEndContract { get; set; }
        public double? THolidaysEndContract { get; set; }
        public double? TOtherEndContract { get; set; }
    }
}
