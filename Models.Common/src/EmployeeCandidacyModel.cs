using System;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// An employee candidacy as the common repositories read and save it.
    /// </summary>
    public class EmployeeCandidacyModel
    {
        public int? CandidacySetupCode { get; set; }

        public string CandidacySetupName { get; set; }

        public string CandidacyTypeName { get; set; }

        public string DepartmentName { get; set; }

        public int EmployeeCandidacyID { get; set; }

        public List<EmployeeCandidacyQualityModel> EmployeeCandidacyQuality { get; set; }

        public int? EmployeeCode { get; set; }

        public string EmployeeName { get; set; }

        public string ReasonCandidacy { get; set; }

        public string SectionCode { get; set; }

        public string SectionName { get; set; }
    }
}
