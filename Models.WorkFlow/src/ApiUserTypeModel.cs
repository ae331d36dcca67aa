/*
 * Describes a user type for API input and display, with English and Arabic names, an employee
 * flag, an active flag and an organization category. Validation attributes take their labels and
 * error messages from resource classes; unlike UserTypeModel, the class has no table mapping.
 */
using Models.BasicData;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.BasicData.Resources;
using Models.WorkFlow.Resources;
using Models.Personal;

namespace Models.WorkFlow
{
    public class ApiUserTypeModel
    {
        /// <summary>
        /// Nullable and carrying no validation attribute, so a model may be posted without a code.
        /// </summary>
        public Nullable<int> UserTypeCode { get; set; }

        /// <summary>
        /// Required and limited to 150 characters; a value of 151 characters fails with
        /// NameExceededMaxLength.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string ArabicName { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "HaveEmployee")]
        public bool HaveEmployee { get; set; }

        /// <summary>
        /// Shown under the "Active" label even though the property is named IsVisible.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "Active")]
        public bool IsVisible { get; set; }

        /// <summary>
        /// Required on a nullable int rejects only null; with no Range attribute, a value of 0
        /// passes.
        /// </summary>
        [Display(ResourceType = typeof(OrganizationStructureRes), Name = "OrganizationCategoryLabel")]
        [Required(ErrorMessageResourceType = typeof(OrganizationStructureRes), ErrorMessageResourceName = "MsgOrganizationCategoryRequired")]
        public Nullable<int> OrganizationCategoryCode { get; set; }
    }
}
