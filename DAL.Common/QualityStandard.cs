namespace DAL.Common
{
    using System;

    public partial class QualityStandard
    {
        public int QualityStandardCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
