/*
 * Entity mapped to dbo.WF_ResidenceTypes and keyed by ResidenceTypeCode, with required English and
 * Arabic names of at most 150 characters, editability and status flags, audit columns, and the
 * residence requests that use each type. Validation messages come from ResidenceTypeRes, while the
 * Name label comes from CompensationAllowanceTypeRes.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_ResidenceTypes", Schema = "dbo")]
    [PrimaryKey(nameof(ResidenceTypeCode))]
    public class ResidenceTypeModel : IAuditModel
    {
        public int? ResidenceTypeCode { get; set; }

        [Display(ResourceType = typeof(CompensationAllowanceTypeRes), Name = "Name")]
        [Required(ErrorMessageResourceType = typeof(ResidenceTypeRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(ResidenceTypeRes), ErrorMessageResourceName = "NameMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(ResidenceTypeRes), Name = "Arabic_Name")]
        [Required(ErrorMessageResourceType = typeof(ResidenceTypeRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(ResidenceTypeRes), ErrorMessageResourceName = "Arabic_NameMaxLength")]
        public string Arabic_Name { get; set; }

        public bool IsEditable { get; set; }

        public bool IsActive { get; set; }

        public bool HaveDifferentTrack { get; set; }

        public int? CreatedBy { get; set; }
        public DateTime? CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }

        /// <summary>
        /// Inverse side of ResidenceRequestModel.WF_ResidenceTypes, holding the requests that refer
        /// to this type. It has no initializer, so it stays null until it is set or loaded.
        /// </summary>
        public virtual IList<ResidenceRequestModel> WF_ResidenceRequest { get; set; }
    }
}
