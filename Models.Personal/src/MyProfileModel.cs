/*
 * Gathers one user's profile for display: account and contact fields, organization and job
 * placement, contract, insurance and extension details, plus vacation due and position data. Most
 * dates are paired with a separate string property carrying the Hijri suffix. The two are set
 * independently, and nothing here converts one to the other. Only two members compute anything: a
 * combined share total and an age. Both are read from other properties at the moment they are
 * accessed.
 */
using System;

namespace Models.Personal
{
    public class MyProfileModel
    {
        public int SecurityUserCode { get; set; }
        public string UserName { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string UserImage { get; set; }
        public string Email { get; set; }
        public string EMail2 { get; set; }
        public int? EmpCode { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        public DateTime? BirthDate { get; set; }
        public string BirthDateHijri { get; set; }
        public string Org5Name { get; set; }
        public string Org4Name { get; set; }
        public string DivisionName { get; set; }
        public string DepartmentName { get; set; }
        public string SectionName { get; set; }
        public string LevelName { get; set; }
        public string GeneralTypeName { get; set; }
        public string Location { get; set; }
        public string Position { get; set; }
        public DateTime? HiringDate { get; set; }
        public string HiringDateHijri { get; set; }
        public DateTime? ContractDate { get; set; }
        public string ContractDateHijri { get; set; }
        public double? InsuranceNumber { get; set; }
        public double? MaxBasic { get; set; }
        public double? BasicEmployeeShare { get; set; }
        public double? BasicCompanyShare { get; set; }
        /// <summary>
        /// Null unless both shares are present, so a record with only one share shows no total
        /// rather than a partial one; a company share of 11 and an employee share of 9 return 20.
        /// </summary>
        public double? TotalBasicShare
        {
            get
            {
                if (BasicCompanyShare != null && BasicEmployeeShare != null)
                {
                    return (double)BasicCompanyShare + (double)BasicEmployeeShare;
                }
                return null;
            }
        }
        public DateTime? ContractExpireDate { get; set; }
        public string ContractExpireDateHijri { get; set; }
        public DateTime? ProbationDate { get; set; }
        public string ProbationDateHijri { get; set; }
        public string InsuranceType { get; set; }
        public DateTime? InsuranceDate { get; set; }
        public string InsuranceDateHijri { get; set; }
        public string Insurer { get; set; }
        public string Education { get; set; }
        public string Nationality { get; set; }
        public string Gender { get; set; }
        public string MaritalStatus { get; set; }
        public string Contract { get; set; }
        public string Currency { get; set; }
        public string MedicalInsuranceType { get; set; }
        public DateTime? EmpExtendIssueDate { get; set; }
        public DateTime? EmpExtendExpireDate { get; set; }
        public string EmpExtendIssueDateHijri { get; set; }
        public string EmpExtendExpireDateHijri { get; set; }
        public string EmpExtendCardNumber { get; set; }
        public string EmpExtendIssuePlace { get; set; }
        public string EmpExtendExtensionNumber { get; set; }
        public string RelativeType { get; set; }

        /// <summary>
        /// Nested model from the common models namespace; nothing in this class fills or reads it.
        /// </summary>
        public Models.Common.VacationDueModel VacationDue { get; set; }
        public string JobDescriptionFileName { get; set; }

        public string PositionCode { get; set; }
        public DateTime? ExperienceDate { get; set; }
        public int? ExperienceYears { get; set; }
        /// <summary>
        /// Subtracts calendar years only, so month and day are not considered: anyone born in the
        /// year before the current one reads as 1 for that whole current year. A null BirthDate
        /// falls back to now and gives 0. The value is recomputed from the clock on every read.
        /// </summary>
        public int Age { get { return DateTime.Now.Year - (BirthDate ?? DateTime.Now).Year; } }

        public bool? Sex { get; set; }
        public string SpecialID { get; set; }
        public string Manager { get; set; }
        public string EmployeeGuide { get; set; }
    }
}
