namespace DAL.Common
{
    using System;

    public partial class ReportGroupColumn
    {
        public int ReportGroupColumnCode { get; set; }
    }
}
