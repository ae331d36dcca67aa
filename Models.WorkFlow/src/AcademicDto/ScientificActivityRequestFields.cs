/*
 * Adds bilingual captions for activity type, beneficiary type and event location type to the
 * fields inherited from RequestFields.
 */
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.AcademicResources;

namespace Models.WorkFlow.AcademicDto
{
    public class ScientificActivityRequestFields : RequestFields
    {
        /// <summary>
        /// Resource keys are matched by exact name, so the lowercase "label" in the two
        /// activity-type keys has to match the property names on ScientificActivityRequestRes.
        /// </summary>
        [Display(Name = "ScientificActivityTypeArlabel", ResourceType = typeof(ScientificActivityRequestRes))]
        public string ScientificActivityTypeAr { get; set; }

        [Display(Name = "ScientificActivityTypeEnlabel", ResourceType = typeof(ScientificActivityRequestRes))]
        public string ScientificActivityTypeEn { get; set; }

        [Display(Name = "BeneficiaryTypeArLabel", ResourceType = typeof(ScientificActivityRequestRes))]
        public string BeneficiaryTypeAr { get; set; }

        [Display(Name = "BeneficiaryTypeEnLabel", ResourceType = typeof(ScientificActivityRequestRes))]
        public string BeneficiaryTypeEn { get; set; }

        /// <summary>
        /// Event location captions follow the Ar/En pairing used above.
        /// </summary>
        [Display(Name = "EventLocationTypeArLabel", ResourceType = typeof(ScientificActivityRequestRes))]
        public string EventLocationTypeAr { get; set; }

        [Display(Name = "EventLocationTypeEnLabel", ResourceType = typeof(ScientificActivityRequestRes))]
        public string EventLocationTypeEn { get; set; }
    }
}
