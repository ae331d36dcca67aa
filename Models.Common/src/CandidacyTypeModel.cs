using System;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// A candidacy type as the common repositories read and save it.
    /// </summary>
    public class CandidacyTypeModel
    {
        public string Arabic_Name { get; set; }

        public int CandidacyTypeCode { get; set; }

        public List<CandidacyTypeDetailModel> CandidacyTypeDetail { get; set; }

        public List<CandidacyTypePenaltyModel> CandidacyTypePenalty { get; set; }

        public bool FinishedTestPeriod { get; set; }

        public int MonthsCountAfterHiringDate { get; set; }

        public string Name { get; set; }
    }
}
