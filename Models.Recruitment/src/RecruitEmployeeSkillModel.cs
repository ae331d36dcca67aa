/*
 * Maps one skill entry of a candidate to dbo.Rec_RecruitEmployeeSkill, keyed by
 * RecruitEmployeeSkillCode and tied to its candidate through RecruitEmployeeCode, with labels and
 * messages from RecruitEmployeeSkillRes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.Recruitment.Resources;

namespace Models.Recruitment
{
    #region RecruitEmployeeSkillModel
    [Table("Rec_RecruitEmployeeSkill", Schema = "dbo")]
    [PrimaryKey(new string[] { "RecruitEmployeeSkillCode"})]
    public class RecruitEmployeeSkillModel : IAuditModel
    {
        // The key is nullable, so a new entry can hold null until a code is assigned.
        public int? RecruitEmployeeSkillCode { get; set; }
        public int RecruitEmployeeCode { get; set; }

        [Display(ResourceType = (typeof(RecruitEmployeeSkillRes)), Name = "SkillNameLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeSkillRes), ErrorMessageResourceName = "SkillNameRequired")]
        public string SkillName { get; set; }

        // Required on a non-nullable int cannot fail, so a level left at 0 passes.
        [Display(ResourceType = (typeof(RecruitEmployeeSkillRes)), Name = "SkillLevelLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeSkillRes), ErrorMessageResourceName = "SkillLevelRequired")]
        public int SkillLevelCode { get; set; }
        // SkillLevelName is display text with no validation.
        public string SkillLevelName { get; set; }

    }
    #endregion
}
