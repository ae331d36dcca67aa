/*
 * Extends RequestFields with the display fields of a professional development or community service
 * request: the service type and partner in Arabic and English, plus a total budget. Labels come
 * from ProfDevCommunityServiceRequestRes, and no validation attribute applies.
 */
using Models.WorkFlow.AcademicResources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.AcademicDto
{
    public class ProfDevCommunityServiceFields : RequestFields
    {
        [Display(ResourceType = typeof(ProfDevCommunityServiceRequestRes), Name = nameof(ProfDevCommunityServiceRequestRes.ServiceTypeArLabel))]
        public string ServiceTypeAr { get; set; }
        [Display(ResourceType = typeof(ProfDevCommunityServiceRequestRes), Name = nameof(ProfDevCommunityServiceRequestRes.ServiceTypeEnLabel))]
        public string ServiceTypeEn { get; set; }
        [Display(ResourceType = typeof(ProfDevCommunityServiceRequestRes), Name = nameof(ProfDevCommunityServiceRequestRes.PartnerArLabel))]
        public string PartnerAr { get; set; }
        [Display(ResourceType = typeof(ProfDevCommunityServiceRequestRes), Name = nameof(ProfDevCommunityServiceRequestRes.PartnerEnLabel))]
        public string PartnerEn { get; set; }
        /// <summary>
        /// TotalBudget is an int?, so it holds whole amounts only, and with no Range, null or
        /// negative values pass.
        /// </summary>
        [Display(ResourceType = typeof(ProfDevCommunityServiceRequestRes), Name = nameof(ProfDevCommunityServiceRequestRes.TotalBudgetLabel))]
        public int? TotalBudget { get; set; }
    }
}
