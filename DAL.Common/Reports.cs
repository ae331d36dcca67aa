namespace DAL.Common
{
    using System;
    using System.Collections.Generic;

    public partial class Reports
    {
        public Reports()
        {
            this.ReportsAppModules = new HashSet<ReportsAppModule>();
            this.ReportSecurityGroups = new HashSet<ReportSecurityGroup>();
            this.ReportSecurityUsers = new HashSet<ReportSecurityUser>();
        }

        public int ReportCode { get; set; }
        public virtual ICollection<ReportsAppModule> ReportsAppModules { get; set; }
        public string ParameterReports { get; set; }
        public string ReportsExceptCountries { get; set; }
        public string ReportsFormulas { get; set; }
        public string ReportsClients { get; set; }
        public virtual ICollection<ReportSecurityGroup> ReportSecurityGroups { get; set; }
        public virtual ICollection<ReportSecurityUser> ReportSecurityUsers { get; set; }
        public bool IsPredefined { get; set; }
        public string ReportName { get; set; }
        public string ReportNameEn { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int? SecurityPrivilegeCode { get; set; }
    }
}
