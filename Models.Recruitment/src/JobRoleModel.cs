/*
 * Maps one row of dbo.Rec_JobRole, a job role whose English and Arabic names are validated with
 * data annotations reading JobRoleRes.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_JobRole", Schema = "dbo")]
    [PrimaryKey("JobRoleCode")]
    public class JobRoleModel : Audit, IAuditModel
    {
        /// <summary>
        /// The PrimaryKey string names this property, so a rename must update it.
        /// </summary>
        public int? JobRoleCode { get; set; }
        /// <summary>
        /// Both names are capped at 100 characters here, below the 150 used by several sibling
        /// models.
        /// </summary>
        [Display(ResourceType = typeof(JobRoleRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(JobRoleRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(JobRoleRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }
        [Display(ResourceType = typeof(JobRoleRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(JobRoleRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(JobRoleRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }
    }
}
