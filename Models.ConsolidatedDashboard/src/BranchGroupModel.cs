/*
 * Form model for a named group of branches: Name and Arabic_Name are required and capped at 100
 * characters, with labels and messages taken from BranchRes. Membership is held both as a list of
 * ids and as full BranchModel objects, and the class does not keep the two lists in step.
 */
using Models.Common;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.ConsolidatedDashboard
{
    public class BranchGroupModel
    {
        /// <summary>
        /// Nullable, so a group model can exist with no id set.
        /// </summary>
        public int? BranchGroupId { get; set; }

        [Display(ResourceType = typeof(Resources.BranchRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.BranchRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(Resources.BranchRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(Resources.BranchRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.BranchRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(Resources.BranchRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        public List<int> BranchId { get; set; }
        public List<BranchModel> Branches { get; set; }
    }
}
