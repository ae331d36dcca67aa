namespace DAL.Common
{
    using System;

    public partial class EmployeeCandidacyQuality
    {
        public int EmployeeCandidacyQualityCode { get; set; }
        public int? EmployeeCandidacyID { get; set; }
        public virtual QualityStandard QualityStandard { get; set; }
        public int? QualityStandardCode { get; set; }
        public int QualityDegreeCode { get; set; }
    }
}
