/*
 * Holds one report row of transaction counts per authority: a full year split into twelve monthly
 * counts, a six-slot view where each slot carries its own month name, an average, the searched
 * year and a header text.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    public class TransactionAuthoritiesMonthsReportModel
    {
        public string AuthorityName { get; set; }
        /// <summary>
        /// Twelve fixed monthly counts, January to December, default 0 when unset.
        /// </summary>
        public int TransJanuaryCount { get; set; }
        public int TransFebruaryCount { get; set; }
        public int TransMarchCount { get; set; }
        public int TransAprilCount { get; set; }
        public int TransMayCount { get; set; }
        public int TransJuneCount { get; set; }
        public int TransJulyCount { get; set; }
        public int TransAugustCount { get; set; }
        public int TransSeptemberCount { get; set; }
        public int TransOctoberCount { get; set; }
        public int TransNovemberCount { get; set; }
        public int TransDecemberCount { get; set; }
        /// <summary>
        /// AVG is a double and is set, not computed from the counts here.
        /// </summary>
        public double AVG { get; set; }
        public int SrchYear { get; set; }

        /// <summary>
        /// MonthName and MonthCount hold a single month value alongside the per-month fields.
        /// </summary>
        public string MonthName { get; set; }
        public int MonthCount { get; set; }
        /// <summary>
        /// Six numbered slots whose month is given by the matching name property below rather than
        /// being fixed.
        /// </summary>
        public int TransFirstMonthCount { get; set; }
        public int TransSecondMonthCount { get; set; }
        public int TransThirdMonthCount { get; set; }
        public int TransFourthtMonthCount { get; set; }
        public int TransFifthMonthCount { get; set; }
        public int TransSixthMonthCount { get; set; }

        /// <summary>
        /// Each name pairs with the count of the same position, e.g. TransThirdMonthName labels
        /// TransThirdMonthCount.
        /// </summary>
        public string TransFirstMonthName { get; set; }
        public string TransSecondMonthName { get; set; }
        public string TransThirdMonthName { get; set; }
        public string TransFourthtMonthName { get; set; }
        public string TransFifthMonthName { get; set; }
        public string TransSixthMonthName { get; set; }

        public string ReportHeaderName { get; set; }




    }
}
