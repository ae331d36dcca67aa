namespace DAL.Common
{
    using System;

    public partial class CandidatesTypes
    {
        public int CandidatesTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
