namespace DAL.Common
{
    using System;

    public partial class CandidacyType
    {
        public int CandidacyTypeCode { get; set; }
        public string CandidacyTypeDetails { get; set; }
        public string CandidacyTypePenalties { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
