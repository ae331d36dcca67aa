/*
 * Entity mapped to dbo.WF_FinancialPaymentType and keyed by FinancialPaymentTypeCode, holding
 * English and Arabic names, a RelatedTo byte, status flags and audit columns. Its data annotations
 * supply both validation and labels from FinancialPaymentTypeRes: each name is required and
 * limited to 150 characters, with a localized message for each failure.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    [PrimaryKey(nameof(FinancialPaymentTypeCode))]
    [Table("WF_FinancialPaymentType", Schema = "dbo")]

    public class FinancialPaymentTypeModel : IAuditModel
    {
        /// <summary>
        /// Nullable, so an instance can exist before it holds a code.
        /// </summary>
        public int? FinancialPaymentTypeCode { get; set; }

        [Display(ResourceType = typeof(FinancialPaymentTypeRes), Name = "Name")]
        [Required(ErrorMessageResourceType = typeof(FinancialPaymentTypeRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(FinancialPaymentTypeRes), ErrorMessageResourceName = "NameMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(FinancialPaymentTypeRes), Name = "Arabic_Name")]
        [Required(ErrorMessageResourceType = typeof(FinancialPaymentTypeRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(FinancialPaymentTypeRes), ErrorMessageResourceName = "Arabic_NameMaxLength")]
        public string Arabic_Name { get; set; }

        public byte RelatedTo { get; set; }

        public bool IsActive { get; set; }

        /// <summary>
        /// The only flag in this model that has a localized display label.
        /// </summary>
        [Display(ResourceType = typeof(FinancialPaymentTypeRes), Name = "IsCommentMandatoryLabel")]

        public bool IsCommentMandatory { get; set; }

        public bool HaveDifferentTrack { get; set; }

        /// <summary>
        /// Audit columns, all four nullable in this model.
        /// </summary>
        public int? CreatedBy { get; set; }

        public DateTime? CreationDate { get; set; }

        public int? ModifiedBy { get; set; }

        public DateTime? ModificationDate { get; set; }
    }
}
