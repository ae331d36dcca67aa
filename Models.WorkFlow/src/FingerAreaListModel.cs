/*
 * Edit model for a finger area, holding its bilingual names, visibility flag, cost center, an
 * optional region and the list of points that mark the area. Each point in FingerAreaPoints
 * carries its own FingerAreaCode and its own coordinate range checks.
 */
using Models.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    public class FingerAreaListModel : IAuditModel
    {
        public int? FingerAreaCode { get; set; }

        /// <summary>
        /// Required and capped at 150 characters, so an empty value or a 151-character value fails
        /// validation; Name below follows the same rules with its own messages.
        /// </summary>
        [Display(ResourceType = typeof(AttendanceRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }


        [Display(ResourceType = typeof(AttendanceRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        public int? ModifiedBy { get; set; }
        public int? SerialNo { get; set; }
        public string AreaCode { get; set; }

        public DateTime? ModificationDate { get; set; }

        /// <summary>
        /// Shown to users under the Active label, so this flag works as the area's active switch.
        /// </summary>
        [Display(ResourceType = typeof(AttendanceRes), Name = "ActiveLabel")]
        public bool IsVisible { get; set; }
        /// <summary>
        /// May be null or empty; each point holds coordinates checked by its own range attributes.
        /// </summary>
        public List<FingerAreaPointModel> FingerAreaPoints { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "CostCenterLabel")]
        public string CostCenter { get; set; }

        [Display(ResourceType = typeof(AttendanceRes), Name = "FingerAreaRegionCode")]
        public int? FingerAreaRegionCode { get; set; }

        /// <summary>
        /// Navigation to the region that FingerAreaRegionCode names; it stays null when no region
        /// is set or loaded.
        /// </summary>
        public virtual FingerAreaRegionModel FingerAreaRegion { get; set; }
    }
}
