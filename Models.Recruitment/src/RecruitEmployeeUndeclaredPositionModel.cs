/*
 * Links a recruited employee, through RecruitEmployeeCode, to a position given as a string code,
 * along with the position's display name and an applied-for-job flag.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_RecruitEmployeeUndeclaredPosition", Schema = "dbo")]
    [PrimaryKey("RecruitEmployeeUndeclaredPositionCode")]
    public class RecruitEmployeeUndeclaredPositionModel : Models.Base.IAuditModel
    {
        public Nullable<int> RecruitEmployeeUndeclaredPositionCode { get; set; }

        public int RecruitEmployeeCode { get; set; }

        /// <summary>
        /// PositionCode is a required string, so a null or empty value fails with the
        /// UndeclaredPositionNameRequired message.
        /// </summary>
        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = "UndeclaredPositionNameLabel")]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = "UndeclaredPositionNameRequired")]
        public string PositionCode { get; set; }

        public bool IsAppliedForJob { get; set; }

        public string PositionName { get; set; }

        /// <summary>
        /// Nullable, so an entry need not point to a recruit job.
        /// </summary>
        public Nullable<int> RecruitJobCode { get; set; }

    }
}
