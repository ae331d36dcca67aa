/*
 * One skill of an applicant profile: a free-text skill name and a required int SkillLevelCode that
 * reads 0 if never set.
 */
namespace DAL.Recruitment
{
    public partial class Rec_RecruitEmployeeSkill
    {
        public int RecruitEmployeeSkillCode { get; set; }
        public int RecruitEmployeeCode { get; set; }
        public string SkillName { get; set; }
        public int SkillLevelCode { get; set; }

        public virtual Rec_SkillLevel Rec_SkillLevel { get; set; }
        public virtual Rec_RecruitEmployee Rec_RecruitEmployee { get; set; }
    }
}
