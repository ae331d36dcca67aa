/*
 * Describes a transaction template mapped to dbo.AC_TransactionTemplate: bilingual names, an email
 * template type, a body and a default flag. The validation attributes take their labels and
 * messages from TransactionTemplateRes.
 */
using Models.AdminComm.Resources;
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [Table("AC_TransactionTemplate", Schema = "dbo")]
    [PrimaryKey("TransactionTemplateCode")]
    public class TransactionTemplateModel : IAuditModel
    {
        public int? TransactionTemplateCode { get; set; }


        [Display(ResourceType = typeof(TransactionTemplateRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(TransactionTemplateRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(TransactionTemplateRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }



        /// <summary>
        /// The Arabic name is limited to 100 characters, while Name allows 150.
        /// </summary>
        [Display(ResourceType = typeof(TransactionTemplateRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(TransactionTemplateRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(TransactionTemplateRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }



        /// <summary>
        /// The Range from 1 to int.MaxValue rejects 0, the default for an unset int, and reports it
        /// with the TemplateTypeRequired message. So a missing choice and a zero value give the
        /// same error.
        /// </summary>
        [Display(ResourceType = typeof(TransactionTemplateRes), Name = "TemplateTypeNameLabel")]
        [Required(ErrorMessageResourceType = typeof(TransactionTemplateRes), ErrorMessageResourceName = "TemplateTypeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(TransactionTemplateRes), ErrorMessageResourceName = "TemplateTypeRequired")]
        public int EmailTemplateTypeCode { get; set; }

        /// <summary>
        /// It has no attributes, so validation never checks it.
        /// </summary>
        public string EmailTemplateTypeName { get; set; }


        /// <summary>
        /// It is required but has no length limit, so a body of any size passes.
        /// </summary>
        [Display(ResourceType = typeof(TransactionTemplateRes), Name = "BodyLabel")]
        [Required(ErrorMessageResourceType = typeof(TransactionTemplateRes), ErrorMessageResourceName = "BodyRequired")]
        public string Body { get; set; }

        [Display(ResourceType = typeof(TransactionTemplateRes), Name = "IsDefaultLabel")]
        public bool IsDefault { get; set; }
    }
}
