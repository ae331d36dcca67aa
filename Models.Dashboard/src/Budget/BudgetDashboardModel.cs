/*
 * Holds a planned and actual amount for one budget item in one year and month, along with English
 * and Arabic-suffixed element and category names.
 */
using Models.Dashboard.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.Dashboard.Budget
{
    public class BudgetDashboardModel
    {
        public string Name { get; set; }
        public int BudgetItemCode { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        /// <summary>
        /// YearMonth is computed on every read and has no setter. A month of 9 or less gets a
        /// leading zero, so Year 24 with Month 3 gives "24/03", while Month 11 gives "24/11".
        /// </summary>
        public string YearMonth =>$"{ Year }/" + ( Month > 9 ? Month.ToString() : string.Format("0{0}",Month));
        public double PlannedAmount { get; set; }

        public double ActualAMount { get; set; }

        public string ElementAR { get; set; }

        public string ElementEN { get; set; }

        public string CategoryNameAR { get; set; }

        public string CategoryNameEN { get; set; }
    }
}
