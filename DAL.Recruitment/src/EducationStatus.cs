/*
 * Represents an education status with English and Arabic names, linked both to recruit job
 * education entries and to recruit employees' education records; the constructor starts both
 * collections as empty sets.
 */
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public class EducationStatus
    {
        public EducationStatus()
        {
            this.Rec_RecruitJobEducations = new HashSet<Rec_RecruitJobEducations>();
            this.Rec_RecruitEmployeeEducation = new HashSet<Rec_RecruitEmployeeEducation>();
        }

        public int EducationStatusCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public virtual ICollection<Rec_RecruitJobEducations> Rec_RecruitJobEducations { get; set; }
        public virtual ICollection<Rec_RecruitEmployeeEducation> Rec_RecruitEmployeeEducation { get; set; }
    }
}
