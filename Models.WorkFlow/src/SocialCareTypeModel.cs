/*
 * Defines a social care type for editing: English and Arabic names, a band code and a calculate
 * number, each required and labelled from WFCommonRes, plus per-level detail rows. The constructor
 * creates the detail list empty, so an instance never starts with a null list.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class SocialCareTypeModel : IAuditModel
    {
        /// <summary>
        /// Nullable, so an instance can be created with no code.
        /// </summary>
        public int? SocialCareTypeCode { get; set; }
        /// <summary>
        /// Required and MaxLength(150): null or empty fails with NameRequired, and a 151-character
        /// name fails with NameExceededMaxLength; the Arabic name below follows the same rules.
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
        /// The band code and calculate number are plain ints, so an instance made in code holds 0
        /// for each until set.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.BandCodeLabel))]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = nameof(WFCommonRes.BandCodeRequired))]
        public int BandCode { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.CalculateNumberLabel))]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = nameof(WFCommonRes.CalculateNumberRequired))]
        public int CalculateNumber { get; set; }
        public List<SocialCareTypeDetialsModel> SocialCareTypeDetialsNavigation { get; set; }

        public SocialCareTypeModel()
        {
            SocialCareTypeDetialsNavigation = new List<SocialCareTypeDetialsModel>();
        }

    }
}
