/*
 * Award request fields added to RequestFields: bilingual award-type captions and two titles that
 * validation requires.
 */
using Models.WorkFlow.AcademicResources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.AcademicDto
{
    public class AwardRequestFields : RequestFields
    {
        [Display(Name = "AwardTypeArLabel", ResourceType = typeof(AwardRequestRes))]
        public string AwardTypeAr { get; set; }

        [Display(Name = "AwardTypeEnLabel", ResourceType = typeof(AwardRequestRes))]
        public string AwardTypeEn { get; set; }

        /// <summary>
        /// With no Display attribute these titles are labelled by property name, and empty or
        /// whitespace text fails Required.
        /// </summary>
        [Required(ErrorMessageResourceName = "AwardTitleRequired", ErrorMessageResourceType = typeof(AwardRequestRes))]
        public string AwardTitle { get; set; }

        [Required(ErrorMessageResourceName = "AgencyTitleRequired", ErrorMessageResourceType = typeof(AwardRequestRes))]
        public string AgencyTitle { get; set; }
    }
}
