namespace DAL.Common
{
    using System;

    public partial class ReportGroupTable
    {
        public int ReportGroupTableCode { get; set; }
    }
}
