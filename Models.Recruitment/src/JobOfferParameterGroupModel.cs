/*
 * Lookup entry for a group of job offer parameters, with an English and an Arabic name. Both names
 * are required and limited to 100 characters, and each fails with its own resource message.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.Recruitment.Resources;

namespace Models.Recruitment
{
    [Table("Rec_JobOfferParameterGroup", Schema = "dbo")]
    [PrimaryKey("JobOfferParameterGroupCode")]
    public class JobOfferParameterGroupModel : Audit,IAuditModel
    {
        /// <summary>
        /// Nullable, so an entry can be held without a code.
        /// </summary>
        public Nullable<int> JobOfferParameterGroupCode { get; set; }

        [Display(ResourceType = typeof(JobOfferParameterGroupRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(JobOfferParameterGroupRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(JobOfferParameterGroupRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        /// <summary>
        /// Validated the same way as Name, but with its own label and messages.
        /// </summary>
        [Display(ResourceType = typeof(JobOfferParameterGroupRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(JobOfferParameterGroupRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(JobOfferParameterGroupRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }
    }
}
