namespace DAL.Common
{
    using System;

    public partial class ReportsClient
    {
        public int ReportCode { get; set; }
        public int ClientCode { get; set; }
    }
}
