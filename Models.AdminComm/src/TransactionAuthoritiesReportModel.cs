/*
 * Plain carriers for report and chart data: per-authority transaction counts and percentages
 * within a date range, and single statistic points with a count, value, color and category.
 * Neither class has table mapping or validation attributes.
 */
using System;

namespace Models.AdminComm
{
    public class TransactionAuthoritiesReportModel
    {
        public string AuthorityName { get; set; }
        public int TransactionsCount { get; set; }
        public int TransactionsExportCount { get; set; }
        public int TransactionsPendingCount { get; set; }
        public int TransactionsExportPendingCount { get; set; }
        public int TransactionsFinishedCount { get; set; }
        public int TransactionsExportFinishedCount { get; set; }
        public int TransactionImageCount { get; set; }
        /// <summary>
        /// The percentages are doubles, so they can hold fractional values.
        /// </summary>
        public double TransactionsPercentage { get; set; }
        public double TransactionsFinishedPercentage { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public string color { get; set; }
        public string MonthName { get; set; }

        /// <summary>
        /// It is nullable, so a row can carry no authority code.
        /// </summary>
        public int? AuthorityCode { get; set; }
        public string AuthoritySerial { get; set; }
        public string AuthorityShortName { get; set; }

    }



    public class TransactionStatistic
    {
        public int count { get; set; }
        public double value { get; set; }
        public string color { get; set; }

        public string category { get; set; }

        public int FieldCode { get; set; }

    }

}
