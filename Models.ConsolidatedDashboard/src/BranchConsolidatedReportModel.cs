/*
 * A flat row type whose columns span company header and logo, branch, employee, department,
 * position, section, contract, level, resignation, insurance, nationality, salary statistics,
 * attendance, leave balances and paired counters, all as auto-properties with no logic. One
 * instance stands for one report row, so a report uses the columns it needs and the rest keep
 * their type defaults. Strings, the logo array and every DateTime? start as null and numbers start
 * at 0. BirthDate is a plain DateTime, so it starts at DateTime.MinValue.
 */
using System;

namespace Models.ConsolidatedDashboard
{
    public class BranchConsolidatedReportModel
    {
        public string CompanyName { get; set; }
        public string CompanyArabicName { get; set; }

        /// <summary>
        /// Raw image bytes for the report header; null when no logo was set, so anything reading it
        /// has to handle that case.
        /// </summary>
        public byte[] ImageLogo { get; set; }

        public int LocationCode { get; set; }

        public int BranchCode { get; set; }
        public string BranchArabic_Name { get; set; }
        public string BranchName { get; set; }
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public string EmployeeArabic_Name { get; set; }
        public string DepartmentArabic_Name { get; set; }
        public string Department { get; set; }
        public string PositionArabic_Name { get; set; }
        public string PositionName { get; set; }
        /// <summary>
        /// HiringDate is nullable but BirthDate below is not, so a missing birth date can only be
        /// spotted by comparing it with DateTime.MinValue.
        /// </summary>
        public DateTime? HiringDate { get; set; }
        public DateTime BirthDate { get; set; }
        /// <summary>
        /// Salary amounts are double, so totals built from them can carry binary rounding; for
        /// example, 0.1 + 0.2 gives 0.30000000000000004 rather than 0.3.
        /// </summary>
        public double BasicSalary { get; set; }
        public double TotalSalary { get; set; }
        public string SectionArabic_Name { get; set; }
        public string SectionName { get; set; }

        public int GuestCode { get; set; }
        public string ContractArabic_Name { get; set; }
        public string ContractName { get; set; }

        public string LevelArabic_Name { get; set; }
        public string LevelName { get; set; }
        public string GuestName { get; set; }
        public string GuestArabic_Name { get; set; }
        public int WorkingYear { get; set; }
        public int WorkingMonth { get; set; }
        public string HandicappedNumber { get; set; }
        public string HandicappedDescription { get; set; }
        public string ResignationReasonArabic_Name { get; set; }
        public string ResignationName { get; set; }

        public string WorkQuitTypeName { get; set; }

        public string WorkQuitTypeArabic_Name { get; set; }

        public DateTime? ResignationDate { get; set; }
        public DateTime? ContractDate { get; set; }



        public DateTime? ContractExpireDate { get; set; }
        public DateTime? MilitaryExpireDate { get; set; }
        public string InsuranceNumber { get; set; }
        public DateTime? InsuranceDate { get; set; }



        public double MaxBasic { get; set; }
        public double BasicCompanyShare { get; set; }
        public double BasicEmployeeShare { get; set; }
        public double SalaryDetailAmount { get; set; }

        public string NationalityName { get; set; }
        public string NationalityArabic_Name { get; set; }

        /// <summary>
        /// The position salary range, the average and EmployeeCount sit in the same row type as
        /// single-employee fields, so one row can carry either per-employee or aggregate figures.
        /// </summary>
        public double PosMaximumSalary { get; set; }
        public double PosMinimumSalary { get; set; }
        public double PosAverageSalary { get; set; }
        public int EmployeeCount { get; set; }



        public int Year { get; set; }
        public int Period { get; set; }


        /// <summary>
        /// These have the same names and nullable types as the attendance range in
        /// ConsolidatedReportSearch.
        /// </summary>
        public DateTime? FirstAttendaceDate { get; set; }
        public DateTime? SecondAttendaceDate { get; set; }



        public double ConsumeThisMonth { get; set; }
        public double Consume { get; set; }
        public double VacDue { get; set; }
        /// <summary>
        /// These four balance figures are double, while LeaveTransactionDaysCount below is an int,
        /// so only they can hold fractional amounts.
        /// </summary>
        public double OpenBalanc { get; set; }

        public int LeaveTransactionDaysCount { get; set; }

        public DateTime? LeaveTransactionFromDate { get; set; }
        public DateTime? LeaveTransactionToDate { get; set; }

        public string VacationTypeName { get; set; }
        public string VacationTypeArabicName { get; set; }

        public int SerialNo { get; set; }

        public int BudgetCount { get; set; }
        public int ActualCount { get; set; }

        public string DepartmentName { get; set; }


        /// <summary>
        /// Each prefix comes as a pair suffixed 1 and 2; the class has no formula linking a pair,
        /// so each value is only what the filling code puts there.
        /// </summary>
        public int VCount1 { get; set; }
        public int VCount2 { get; set; }
        public int DCount1 { get; set; }
        public int DCount2 { get; set; }
        public int HCount1 { get; set; }
        public int HCount2 { get; set; }
        public int SCount1 { get; set; }
        public int SCount2 { get; set; }


        public int UCount1 { get; set; }
        public int UCount2 { get; set; }
        public int ACount1 { get; set; }
        public int ACount2 { get; set; }
        public int OtherCount1 { get; set; }
        public int OtherCount2 { get; set; }
        public int BtInCount1 { get; set; }
        public int BtInCount2 { get; set; }
        public int BtOutCount1 { get; set; }
        public int BtOutCount2 { get; set; }
        public int PCount1 { get; set; }
        public int PCount2 { get; set; }
    }
}
