/*
 * Carries one employee's profile as plain settable properties: identity codes, names in two
 * languages, organisational placement, manager names, dates and finger-area data. It holds no
 * logic or validation, so every value is exactly what the caller assigned. Reference and Nullable
 * properties stay null until set, while int and bool properties default to zero and false.
 */
using Models.Personal;
using System;
using System.Collections.Generic;

namespace Models.WorkFlow.ApiDto
{
    public class ApiEmployeeModel
    {
        public int EmployeeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string EMail { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// Nullable byte codes here and below let a missing value stay null instead of reading as
        /// zero.
        /// </summary>
        public Nullable<byte> LevelCode { get; set; }
        public string English_Name { get; set; }
        public string DepartmentName { get; set; }
        public string DepartmentNameAr { get; set; }
        public string SectionName { get; set; }
        public string SectionNameAr { get; set; }
        public Nullable<byte> LocationCode { get; set; }
        public int UserTypeCode { get; set; }
        public string PositionName { get; set; }
        public string NationalityName { get; set; }
        public string PositionNameAr { get; set; }
        public string DirectManagerName { get; set; }
        public string DirectManagerNameAr { get; set; }
        public string SectionManagerName { get; set; }
        public string DepartmentManagerName { get; set; }
        public string DivisionManagerName { get; set; }
        public string PersonalManagerName { get; set; }
        public string HRManagerName { get; set; }
        public string ChiefAccountantName { get; set; }
        public string FinancialControlerName { get; set; }
        public string GeneralManagerName { get; set; }
        public string LocationManagerName { get; set; }
        public string UserName { get; set; }
        public Nullable<DateTime> HiringDate { get; set; }
        public Nullable<DateTime> ResignationDate { get; set; }
        public string HiringDateHijri { get; set; }
        public string PositionCode { get; set; }
        public string DivisionCode { get; set; }
        public string DepartmentCode { get; set; }
        public string SectionCode { get; set; }
        public string LocationName { get; set; }
        public string DivisionName { get; set; }
        public string LevelName { get; set; }
        public Nullable<DateTime> BirthDate { get; set; }
        public Nullable<byte> BankCode { get; set; }
        /// <summary>
        /// Has three states: null stays distinct from both true and false, and no meaning for
        /// either value is defined here.
        /// </summary>
        public Nullable<bool> Sex { get; set; }
        public Nullable<DateTime> ContractExpireDate { get; set; }
        public bool IsSelected { get; set; }
        public Nullable<double> TotalSalary { get; set; }
        public bool OutofattendanceMachine { get; set; }
        public Nullable<byte> Active { get; set; }
        public string UserImage { get; set; }
        public string UserFullName { get; set; }
        /// <summary>
        /// Reads as zero when never assigned, the same value any unset int property gets.
        /// </summary>
        public int DelegationId { get; set; }
        /// <summary>
        /// Both finger-area lists start null and are independent of each other, since nothing here
        /// keeps these codes in step with the FingerAreaModel entries below.
        /// </summary>
        public List<int> FingerAreaCodes { get; set; }
        public List<FingerAreaModel> FingerAreas { get; set; }
    }
}
