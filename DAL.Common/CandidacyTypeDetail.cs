namespace DAL.Common
{
    using System;

    public partial class CandidacyTypeDetail
    {
        public int CandidacyTypeDetailCode { get; set; }
        public int CandidacyTypeCode { get; set; }
        public int CandidatesTypeCode { get; set; }
    }
}
