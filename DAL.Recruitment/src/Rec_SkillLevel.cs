/*
 * Lookup of skill levels, each with a name, an Arabic name and audit fields, and linked to the
 * recruit employee skills that use it. The constructor starts that collection as an empty HashSet,
 * so skills can be added without a null check.
 */
namespace DAL.Recruitment
{
    using System;
    using System.Collections.Generic;
    
    public class Rec_SkillLevel
    {
        public Rec_SkillLevel()
        {
            this.Rec_RecruitEmployeeSkill = new HashSet<Rec_RecruitEmployeeSkill>();
        }
    
        public int SkillLevelCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int Audit_CreatedBy { get; set; }
        public System.DateTime Audit_CreationDate { get; set; }
        public Nullable<System.DateTime> Audit_ModificationDate { get; set; }
        public Nullable<int> Audit_ModifiedBy { get; set; }
    
        public virtual ICollection<Rec_RecruitEmployeeSkill> Rec_RecruitEmployeeSkill { get; set; }
    }
}
