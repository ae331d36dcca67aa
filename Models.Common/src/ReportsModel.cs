using System;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// A reports as the common repositories read and save it.
    /// </summary>
    public class ReportsModel
    {
        public string Arabic_Name { get; set; }

        public bool IsPredefined { get; set; }

        public string Name { get; set; }

        public int? ReportCode { get; set; }

        public List<ReportFilterModel> ReportFilterList { get; set; }

        public string ReportName { get; set; }

        public string ReportNameEn { get; set; }

        public List<ReportsAppModuleModel> ReportsAppModules { get; set; }

        public string ReportsAppModulesNames { get; set; }

        public List<ReportSecurityGroupModel> ReportSecurityGroups { get; set; }

        public List<ReportSecurityUserModel> ReportSecurityUsers { get; set; }

        public int? SecurityPrivilegeCode { get; set; }
    }
}
