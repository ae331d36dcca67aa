namespace DAL.Common
{
    using System;

    public partial class EmployeesSkill
    {
        public int EmployeeSkillCode { get; set; }
        public int? CreatedBy { get; set; }
        public int EmployeeCode { get; set; }
        public double? Percentage { get; set; }
        public int SkillTypeCode { get; set; }
        public virtual SkillsType SkillsType { get; set; }
        public virtual Employee Employee { get; set; }
    }
}
