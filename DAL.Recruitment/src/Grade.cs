/*
 * Represents a grade with names, a text serial and audit stamps, linked to recruit employee
 * education records. CreatedBy and CreationDate are required, so a new Grade holds 0 and
 * DateTime.MinValue until they are set.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public class Grade
    {
        public Grade()
        {
            this.Rec_RecruitEmployeeEducation = new HashSet<Rec_RecruitEmployeeEducation>();
        }

        public int GradeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string Serial { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModificationDate { get; set; }
        public virtual ICollection<Rec_RecruitEmployeeEducation> Rec_RecruitEmployeeEducation { get; set; }
    }
}
