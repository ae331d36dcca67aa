namespace DAL.Common
{
    using System;

    public partial class CandidacyTypeDetail
    {
        public int CandidacyTypeDetailCode { get; set; }
    }
}
