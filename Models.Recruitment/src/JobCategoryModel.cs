/*
 * Maps one row of dbo.Rec_JobCategory, a job category whose English and Arabic names are validated
 * by data annotations reading labels and errors from JobCategoryRes.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_JobCategory", Schema = "dbo")]
    [PrimaryKey("JobCategoryCode")]
    public class JobCategoryModel : Audit, IAuditModel
    {
        /// <summary>
        /// PrimaryKey refers to this property by its string name, so a rename must edit that
        /// attribute.
        /// </summary>
        public int? JobCategoryCode { get; set; }
        [Display(ResourceType = typeof(JobCategoryRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(JobCategoryRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(JobCategoryRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }
        /// <summary>
        /// Null or blank text fails Required; more than 150 characters fails MaxLength.
        /// </summary>
        [Display(ResourceType = typeof(JobCategoryRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(JobCategoryRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(JobCategoryRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }        
    }
}
