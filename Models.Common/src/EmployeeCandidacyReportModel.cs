using System;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// An employee candidacy report as the common repositories read and save it.
    /// </summary>
    public class EmployeeCandidacyReportModel
    {
        public string Comment { get; set; }

        public string Department { get; set; }

        public int? EmployeeCandidacyID { get; set; }

        public int? EmployeeCandidacyQualityCode { get; set; }

        public string EmployeeNameEn { get; set; }

        public byte[] EmployeePhoto { get; set; }

        public DateTime HiringDate { get; set; }

        public string Month { get; set; }

        public string Position { get; set; }

        public string QualityDegree { get; set; }

        public int? QualityStandardCode { get; set; }

        public string QualityStandardName { get; set; }

        public int? Year { get; set; }
    }
}
