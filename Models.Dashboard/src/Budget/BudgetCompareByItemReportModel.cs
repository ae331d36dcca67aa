/*
 * Carries one budget item's planned, actual and difference amounts for three months side by side,
 * with English and Arabic-suffixed element and category names. Members sharing a suffix digit, for
 * example PlannedAmount2, ActualAMount2, Diff2, Month2 and EmployeeCount2, describe the same month
 * column.
 */
using Models.Dashboard.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.Dashboard.Budget
{
    public class BudgetCompareByItemReportModel
    {
        public double PlannedAmount1 { get; set; }

        public double PlannedAmount2 { get; set; }

        public double PlannedAmount3 { get; set; }

        public double ActualAMount1 { get; set; }

        public double ActualAMount2 { get; set; }

        public double ActualAMount3 { get; set; }

        /// <summary>
        /// Diff1 to Diff3 are plain stored values and are not calculated from the planned and
        /// actual amounts here.
        /// </summary>
        public double Diff1 { get; set; }

        public double Diff2 { get; set; }

        public double Diff3 { get; set; }

        public string Month1 { get; set; }

        public string Month2 { get; set; }

        public string Month3 { get; set; }

        public string ElementAR { get; set; }

        public string ElementEN { get; set; }
      
        public string CategoryNameAR { get; set; }

        public string CategoryNameEN { get; set; }

        public int EmployeeCount1 { get; set; }

        public int EmployeeCount2 { get; set; }

        public int EmployeeCount3 { get; set; }
    }
}
