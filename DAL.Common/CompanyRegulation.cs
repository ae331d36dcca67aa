namespace DAL.Common
{
    using System;

    public partial class CompanyRegulation
    {
        public int CompanyRegulationCode { get; set; }
        public string FilePath { get; set; }
    }
}
