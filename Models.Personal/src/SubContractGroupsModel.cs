/*
 * Validated input for a subcontract group: a name in each language and a closed flag. Labels and
 * error messages are drawn from shared resources.
 */
using Models.Personal.Resources;
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.Personal
{
    public class SubContractGroupsModel
    {
        /// <summary>
        /// Carries no validation attributes, so model validation accepts it when null.
        /// </summary>
        public int? SubContractGroupCode { get; set; }

        [Display(ResourceType = typeof(PersonalCommonRes), Name = nameof(PersonalCommonRes.NameLabel))]
        [Required(ErrorMessageResourceType = typeof(PersonalCommonRes), ErrorMessageResourceName = nameof(PersonalCommonRes.NameRequired))]
        [MaxLength(150, ErrorMessageResourceType = typeof(PersonalCommonRes), ErrorMessageResourceName = nameof(PersonalCommonRes.NameExceededMaxLength150))]
        public String Name { get; set; }
        /// <summary>
        /// Same rules as Name: required and at most 150 characters. The length message reuses the
        /// Name resource entry.
        /// </summary>
        [Display(ResourceType = typeof(PersonalCommonRes), Name = nameof(PersonalCommonRes.Arabic_NameLabel))]
        [Required(ErrorMessageResourceType = typeof(PersonalCommonRes), ErrorMessageResourceName = nameof(PersonalCommonRes.Arabic_NameRequired))]
        [MaxLength(150, ErrorMessageResourceType = typeof(PersonalCommonRes), ErrorMessageResourceName = nameof(PersonalCommonRes.NameExceededMaxLength150))]
        public String Arabic_Name { get; set; }
        [Display(ResourceType = typeof(PersonalCommonRes), Name = nameof(PersonalCommonRes.IsClosedLabel))]
        public bool Closed { get; set; }
    }
}
