/*
 * Maps one row of dbo.Rec_JobType, a job type whose English and Arabic names are validated with
 * data annotations reading JobTypeRes.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_JobType", Schema = "dbo")]
    [PrimaryKey("JobTypeCode")]
    public class JobTypeModel : Audit, IAuditModel
    {
        /// <summary>
        /// The PrimaryKey string names this property, so a rename must update it.
        /// </summary>
        public int? JobTypeCode { get; set; }
        /// <summary>
        /// Required rejects null or blank text, and MaxLength rejects anything over 100 characters,
        /// such as a 101-character name.
        /// </summary>
        [Display(ResourceType = typeof(JobTypeRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(JobTypeRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(JobTypeRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }
        [Display(ResourceType = typeof(JobTypeRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(JobTypeRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(JobTypeRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }
    }
}
