/*
 * Resolves year, month and day into a date range that starts one month before the resolved date,
 * using the closing year and month when the inputs are zero.
 */
using System;

namespace Models.Dashboard
{
    public class DashboardChartDateRangeModel
    {
        public DashboardChartDateRangeModel(int year,int month,int day,int closingYear,int closingMonth,DateTime closingDate, bool isFinancial)
        {
            this.Year = year == 0 ? closingYear : year;
            this.Month = month == 0 ? (year == 0 ? closingMonth : ((isFinancial)? closingMonth:1)) : month;
            this.Day = day;
            this.StartDate = new DateTime(Year, Month, Day).AddMonths(-1);
            // Only a given year with month 0 spans a full year: year 2023, month 0, day 1,
            // non-financial gives 2022-12-01 to 2023-11-30.
            if (month == 0 && year != 0)
            {
                this.EndDate = StartDate.AddYears(1).AddDays(-1);
            }
            else
            {
                this.EndDate = StartDate.AddMonths(1).AddDays(-1);
            }
            this.ClosingDate = closingDate;
        }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        public int Day { get; set; }
        public DateTime ClosingDate { get; set; }
    }
}
