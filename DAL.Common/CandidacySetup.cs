namespace DAL.Common
{
    using System;
    using System.Collections.Generic;

    public partial class CandidacySetup
    {
        public CandidacySetup()
        {
            this.CandidacySetupMonths = new HashSet<CandidacySetupMonth>();
        }

        public int CandidacySetupCode { get; set; }
        public virtual ICollection<CandidacySetupMonth> CandidacySetupMonths { get; set; }
        public int? Year { get; set; }
        public int CandidacyTypeCode { get; set; }
        public int AnnualMonthly { get; set; }
        public int MaxCountCandidatesForSection { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public virtual CandidacyType CandidacyType { get; set; }
    }
}
