namespace DAL.Common
{
    using System;
    using System.Collections.Generic;

    public partial class Reports
    {
        public Reports()
        {
            this.ReportsClients = new HashSet<ReportsClient>();
            this.ReportsFormulas = new HashSet<ReportsFormula>();
            this.ReportsExceptCountries = new HashSet<ReportsExceptCountry>();
            this.ParameterReports = new HashSet<ParameterReport>();
            this.ReportsAppModules = new HashSet<ReportsAppModule>();
            this.ReportSecurityGroups = new HashSet<ReportSecurityGroup>();
            this.ReportSecurityUsers = new HashSet<ReportSecurityUser>();
        }

        public int ReportCode { get; set; }
        public virtual ICollection<ReportsAppModule> ReportsAppModules { get; set; }
        public virtual ICollection<ParameterReport> ParameterReports { get; set; }
        public virtual ICollection<ReportsExceptCountry> ReportsExceptCountries { get; set; }
        public virtual ICollection<ReportsFormula> ReportsFormulas { get; set; }
        public virtual ICollection<ReportsClient> ReportsClients { get; set; }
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
