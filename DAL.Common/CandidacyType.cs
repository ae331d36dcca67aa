namespace DAL.Common
{
    using System;
    using System.Collections.Generic;

    public partial class CandidacyType
    {
        public CandidacyType()
        {
            this.CandidacyTypePenalties = new HashSet<CandidacyTypePenalty>();
            this.CandidacyTypeDetails = new HashSet<CandidacyTypeDetail>();
        }

        public int CandidacyTypeCode { get; set; }
        public virtual ICollection<CandidacyTypeDetail> CandidacyTypeDetails { get; set; }
        public virtual ICollection<CandidacyTypePenalty> CandidacyTypePenalties { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
