/*
 * Defines a scholarship type with English and Arabic names, a percentage, a hiring-from-months
 * value and a scholarship-for code, all validated with WFCommonRes messages. Each type holds a
 * collection of ScholarshipTypeContractModel links that tie it to contract codes. It has a
 * nullable key and no table attributes.
 */
namespace Models.WorkFlow
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Models.WorkFlow.Resources;
    
  

    public class ScholarshipTypeModel
    {
        public int? ScholarshipTypeCode { get; set; }


        /// <summary>
        /// Both names must be non-blank and at most 150 characters long.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.NameLabel))]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = nameof(WFCommonRes.NameRequired))]
        [MaxLength(150, ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = nameof(WFCommonRes.NameExceededMaxLength))]
        public string Name { get; set; }


        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.Arabic_NameLabel))]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = nameof(WFCommonRes.Arabic_NameRequired))]
        [MaxLength(150, ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = nameof(WFCommonRes.Arabic_NameExceededMaxLength))]
        public string Arabic_Name { get; set; }


        /// <summary>
        /// Range(1,100) is inclusive and accepts fractions: 1, 55.5 and 100 pass, while 0 and 100.5
        /// fail. A failure reuses the PercentageRequired message.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.PercentageLabel))]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = nameof(WFCommonRes.PercentageRequired))]
        [Range(1,100,ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = nameof(WFCommonRes.PercentageRequired))]
        public double Percentage { get; set; }

        /// <summary>
        /// A plain int, so an unset value reads as zero.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.HiringFromMonthsLabel))]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = nameof(WFCommonRes.HiringFromMonthsRequired))]
        public int HiringFromMonths { get; set; }

        /// <summary>
        /// Nullable, so Required rejects a missing code while any number passes.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.ScholarshipForCodeLabel))]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = nameof(WFCommonRes.ScholarshipForCodeRequired))]
        public int? ScholarshipForCode { get; set; }

        public virtual ICollection<ScholarshipTypeContractModel> ScholarshipTypeContractNavigation { get; set; }

    }
}
