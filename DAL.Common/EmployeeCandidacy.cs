namespace DAL.Common
{
    using System;
    using System.Collections.Generic;

    public partial class EmployeeCandidacy
    {
        public EmployeeCandidacy()
        {
            this.EmployeeCandidacyQualities = new HashSet<EmployeeCandidacyQuality>();
        }

        public int EmployeeCandidacyID { get; set; }
        public int CandidacySetupCode { get; set; }
        public int? EmployeeCode { get; set; }
        public string SectionCode { get; set; }
        public virtual ICollection<EmployeeCandidacyQuality> EmployeeCandidacyQualities { get; set; }
        public virtual Department Department { get; set; }
        public virtual Section Section { get; set; }
        public virtual Employee Employee { get; set; }
        public string ReasonCandidacy { get; set; }
        public virtual CandidacySetup CandidacySetup { get; set; }
    }
}
