/*
 * Carries a skill level with a nullable code and English and Arabic names, with no validation.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    public class SkillLevelModel
    {
        public int? SkillLevelCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
