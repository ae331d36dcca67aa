namespace DAL.Common
{
    using System;

    public partial class ReportSecurityUser
    {
        public int ReportCode { get; set; }
        public int? SecurityUserCode { get; set; }
    }
}
