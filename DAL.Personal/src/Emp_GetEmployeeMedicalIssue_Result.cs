namespace DAL.Personal
{
    using System;

    public partial class Emp_GetEmployeeMedicalIssue_Result
    {
        public string MedicalIssuePlace { get; set; }
        public string MedicalCardNumber { get; set; }
        public DateTime? MedicalIssueDate { get; set; }
        public string MedicalIssueDateHijri { get; set; }
        public DateTime? MedicalExpireDate { get; set; }
        public string MedicalExpireDateHijri { get; set; }
        public string RelativeTypeNameAr { get; set; }
        public string RelativeTypeNameEn { get; set; }
        public string RelativesNameAr { get; set; }
        public string RelativesNameEn { get; set; }
    }
}
