namespace DAL.Common
{
    using System;

    public partial class CandidacyTypePenalty
    {
        public int CandidacyTypePenaltyCode { get; set; }
        public int? CandidacyTypeCode { get; set; }
        public virtual PenaltyCategory PenaltyCategory { get; set; }
        public int PenaltyCategoryCode { get; set; }
        public bool? PreventFromCandidature { get; set; }
        public int? CandidatureAfterMonthsCount { get; set; }
    }
}
