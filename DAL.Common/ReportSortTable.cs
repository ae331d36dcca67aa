namespace DAL.Common
{
    using System;

    public partial class ReportSortTable
    {
        public int ReportSortTableCode { get; set; }
    }
}
