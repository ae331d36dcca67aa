/*
 * One work-experience entry of an applicant profile: company name, domain and optional size, a
 * position code, a date span with a TillNow flag, job description and name. It also holds a hotel
 * flag, area, service allowance, previous salary, room number and an optional recruit job code.
 */
using System;

namespace DAL.Recruitment
{
    public partial class Rec_RecruitEmployeeExperiance
    {
        public int RecruitEmployeeExperianceCode { get; set; }
        public int RecruitEmployeeCode { get; set; }
        public string CompanyName { get; set; }
        public int CompanyDomainCode { get; set; }
        public Nullable<int> CompanySizeCode { get; set; }
        public string PositionCode { get; set; }
        public System.DateTime FromDate { get; set; }
        /// <summary>
        /// ToDate is nullable while FromDate is required; nothing here keeps ToDate and TillNow
        /// consistent.
        /// </summary>
        public Nullable<System.DateTime> ToDate { get; set; }
        public bool TillNow { get; set; }
        public string JobDescription { get; set; }
        public string JobName { get; set; }
        public bool IsHotel { get; set; }
        public string Area { get; set; }
        /// <summary>
        /// AverageServiceAllowance and PreviousSalary are nullable doubles, so binary floating
        /// point applies: a value such as 0.1 is not stored exactly.
        /// </summary>
        public Nullable<double> AverageServiceAllowance { get; set; }
        public Nullable<double> PreviousSalary { get; set; }
        public Nullable<int> RoomNumber { get; set; }
        public Nullable<int> RecruitJobCode { get; set; }


        public virtual Position Position { get; set; }
        public virtual Rec_CompanyDomain Rec_CompanyDomain { get; set; }
        public virtual Rec_CompanySize Rec_CompanySize { get; set; }
        public virtual Rec_RecruitEmployee Rec_RecruitEmployee { get; set; }
    }
}
