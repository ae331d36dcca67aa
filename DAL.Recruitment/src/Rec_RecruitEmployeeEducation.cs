/*
 * One education entry of an applicant profile: country, faculty name, education status, an
 * optional grade, an optional graduation date, a TillNow flag, a certificate file path and a
 * description.
 */
using System;

namespace DAL.Recruitment
{
    public partial class Rec_RecruitEmployeeEducation
    {
        public int RecruitEmployeeEducationCode { get; set; }
        public int RecruitEmployeeCode { get; set; }
        public int CountryCode { get; set; }
        public string FacultyName { get; set; }
        public int EducationStatusCode { get; set; }
        public Nullable<int> GradeCode { get; set; }
        /// <summary>
        /// GraduationDate is nullable next to the TillNow flag, so an entry can be stored with no
        /// date, and nothing here ties the two together.
        /// </summary>
        public Nullable<System.DateTime> GraduationDate { get; set; }
        public bool TillNow { get; set; }
        public string CertificateFilePath { get; set; }
        public string Description { get; set; }

        public virtual Country Country { get; set; }
        public virtual EducationStatus EducationStatu { get; set; }
        public virtual Grade Grade { get; set; }
        public virtual Rec_RecruitEmployee Rec_RecruitEmployee { get; set; }
    }
}
