using System;

namespace Models.Personal
{
    public class EmployeeProfileResult
    {
        public int EmployeeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string ArabicFullAddress { get; set; }
        public string EngFullAddress { get; set; }
        public string Telephone { get; set; }
        public string Mobile { get; set; }
        public string EMail { get; set; }
        public string EMail2 { get; set; }
        public DateTime? BirthDate { get; set; }
        public string BirthDateHijri { get; set; }
        public bool? Sex { get; set; }
        public string EmployeeGuide { get; set; }
        public string PositionCode { get; set; }
        public string SpecialID { get; set; }
        public DateTime? ExperienceDate { get; set; }
        public string UserImage { get; set; }
        public string UserName { get; set; }
        public string ExtensionNumber { get; set; }
        public string JobDescriptionFileName { get; set; }
        public string EducationDescription { get; set; }
        public string Org5NameAr { get; set; }
        public string Org5NameEn { get; set; }
        public string Org4NameAr { get; set; }
        public string Org4NameEn { get; set; }
        public string DivisionsNameAr { get; set; }
        public string DivisionsNameEn { get; set; }
        public string DepartmentsNameAr { get; set; }
        public string DepartmentsNameEn { get; set; }
        public string SectionsNameAr { get; set; }
        public string SectionsNameEn { get; set; }
        public string PositionsNameAr { get; set; }
        public string PositionsNameEn { get; set; }
        public string LevelsNameAr { get; set; }
        public string LevelsNameEn { get; set; }
        public string LocationNameAr { get; set; }
        public string LocationNameEn { get; set; }
        public string MaritalStatusNameAr { get; set; }
        public string MaritalStatusNameEn { get; set; }
        public string NationalityNameAr { get; set; }
        public string NationalityNameEn { get; set; }
        public string CurrenciesNameAr { get; set; }
        public string CurrenciesNameEn { get; set; }
        public string GeneralTypesNameAr { get; set; }
        public string GeneralTypesNameEn { get; set; }
        public string ManagerArabic_Name { get; set; }
        public string ManagerName { get; set; }
    }
}
