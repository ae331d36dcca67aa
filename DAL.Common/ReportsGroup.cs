namespace DAL.Common
{
    using System;

    public partial class ReportsGroup
    {
        public int ReportGroupCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
