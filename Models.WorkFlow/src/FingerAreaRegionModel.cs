/*
 * Defines a finger area region: English and Arabic names, the points that outline it, and
 * creation/modification fields, declared through IAuditModel. Validation attributes make both
 * names required and cap each at 150 characters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.Base;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    public class FingerAreaRegionModel : IAuditModel
    {
        #region Public Properties

        public int? FingerAreaRegionCode { get; set; }

        /// <summary>
        /// A missing value or one over 150 characters fails validation with the matching
        /// AttendanceRes message, e.g. "Arabic_NameExceededMaxLength" for a 151-character name.
        /// </summary>
        [Display(ResourceType = typeof(AttendanceRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        /// <summary>
        /// The same required and 150-character rules apply to the English name, using its own
        /// message keys.
        /// </summary>
        [Display(ResourceType = typeof(AttendanceRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(AttendanceRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        /// <summary>
        /// The points of this region, each a FingerAreaRegionPointModel with its own coordinates
        /// and a region code.
        /// </summary>
        public virtual ICollection<FingerAreaRegionPointModel> FingerAreaRegionPoints { get; set; }

        #endregion

    }
}
