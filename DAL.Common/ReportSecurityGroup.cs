namespace DAL.Common
{
    using System;

    public partial class ReportSecurityGroup
    {
        public int ReportCode { get; set; }
        public int? SecurityGroupCode { get; set; }
    }
}
