namespace Models.Common
{
    /// <summary>
    /// An employee candidacy quality as the common repositories read and save it.
    /// </summary>
    public class EmployeeCandidacyQualityModel
    {
        public int? EmployeeCandidacyID { get; set; }

        public int EmployeeCandidacyQualityCode { get; set; }

        public bool IsSelected { get; set; }

        public int QualityDegreeCode { get; set; }

        public int? QualityStandardCode { get; set; }

        public string QualityStandardName { get; set; }
    }
}
