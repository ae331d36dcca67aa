namespace DAL.Personal
{
    using System;

    public partial class Emp_GetEmployeeProfile_Result
    {
        public int EmployeeCode { get; set; }
        public DateTime? HiringDate { get; set; }
        public string HiringDateHijri { get; set; }
        public DateTime? ProbationDate { get; set; }
        public string ProbationDateHijri { get; set; }
        public DateTime? ContractDate { get; set; }
        public string ContractDateHijri { get; set; }
        public DateTime? ContractExpireDate { get; set; }
        public string ContractExpireDateHijri { get; set; }
        public double? InsuranceNumber { get; set; }
        public double? MaxBasic { get; set; }
        public double? BasicEmployeeShare { get; set; }
        public double? BasicCompanyShare { get; set; }
        public DateTime? InsuranceDate { get; set; }
        public string InsuranceDateHijri { get; set; }
        public DateTime? EmpExtendIssueDate { get; set; }
        public DateTime? EmpExtendExpireDate { get; set; }
        public string EmpExtendIssueDateHijri { get; set; }
        public string EmpExtendExpireDateHijri { get; set; }
        public string EmpExtendCardNumber { get; set; }
        public string EmpExtendIssuePlace { get; set; }
        public string InsuranceTypesNameAr { get; set; }
        public string InsuranceTypesNameEn { get; set; }
        public string InsurerNameAr { get; set; }
        public string InsurerNameEn { get; set; }
        public string MedicalInsuranceTypeNameAr { get; set; }
        public string MedicalInsuranceTypeNameEn { get; set; }
        public string CurrenciesNameAr { get; set; }
        public string CurrenciesNameEn { get; set; }
        public string ContractNameAr { get; set; }
        public string ContractNameEn { get; set; }
    }
}
