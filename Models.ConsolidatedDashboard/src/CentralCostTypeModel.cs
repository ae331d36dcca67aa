/*
 * Form model for a central cost type: a nullable CostTypeCode plus Name and Arabic_Name, each
 * required and capped at 100 characters, with labels and messages from CentralCostTypeRes.
 */
using System.ComponentModel.DataAnnotations;

namespace Models.ConsolidatedDashboard
{
    public class CentralCostTypeModel
    {
        /// <summary>
        /// Nullable and carries no attribute, so the model can exist and pass validation with no
        /// code set.
        /// </summary>
        public int? CostTypeCode { get; set; }

        [Display(ResourceType = typeof(Resources.CentralCostTypeRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.CentralCostTypeRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(Resources.CentralCostTypeRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(Resources.CentralCostTypeRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.CentralCostTypeRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(Resources.CentralCostTypeRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }
    }
}
