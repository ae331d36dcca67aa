using System;

namespace Models.Personal
{
    public class IssueRelativeModel
    {
        public string IssuePlace { get; set; }
        public string MedicalInsuranceNumber { get; set; }
        public DateTime? IssueDate { get; set; }
        public string IssueDateHijri { get; set; }
        public DateTime? IssueExpireDate { get; set; }
        public string IssueExpireDateHijri { get; set; }
        public string RelativeType { get; set; }
        public string RelativeName { get; set; }
    }
}
