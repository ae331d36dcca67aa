namespace DAL.Common
{
    using System;

    public partial class CandidacySetupMonth
    {
        public int CandidacySetupCode { get; set; }
        public int Month { get; set; }
    }
}
