namespace Models.Common
{
    /// <summary>
    /// A candidacy type penalty as the common repositories read and save it.
    /// </summary>
    public class CandidacyTypePenaltyModel
    {
        public int? CandidacyTypeCode { get; set; }

        public int CandidacyTypePenaltyCode { get; set; }

        public int? CandidatureAfterMonthsCount { get; set; }

        public bool IsSelected { get; set; }

        public int? PenaltyCategoryCode { get; set; }

        public string PenaltyCategoryName { get; set; }

        public bool? PreventFromCandidature { get; set; }
    }
}
