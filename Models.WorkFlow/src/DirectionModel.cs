/*
 * Maps a direction record to WF_Direction, keyed by DirectionCode. It carries required English and
 * Arabic names of up to 150 characters, labelled from NewHireRequestRes, plus the vehicle requests
 * that refer to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

using Models.Base;
using Models.WorkFlow.Resources;
using Models.Common.Resources;
using Models.Personal.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    [Table("WF_Direction", Schema = "dbo")]
    [PrimaryKey("DirectionCode")]
    public class DirectionModel : IAuditModel
    {
        /// <summary>
        /// The key is nullable and carries no validation attribute.
        /// </summary>
        public Nullable<int> DirectionCode { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        /// <summary>
        /// A name longer than 150 characters fails with Arabic_NameExceededMaxLength.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        /// <summary>
        /// Virtual and not initialized, so the list is null until assigned.
        /// </summary>
        public virtual System.Collections.Generic.List<VehiclesRequestModel> WF_VehiclesRequest { get; set; }


    }
}
