/*
 * Maps one row of dbo.Rec_CompanyDomain: a company domain named in English and Arabic, each name
 * checked by data annotations that take their label and error text from CompanyDomainRes.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_CompanyDomain", Schema = "dbo")]
    [PrimaryKey("CompanyDomainCode")]
    public class CompanyDomainModel : Audit, IAuditModel
    {
        /// <summary>
        /// PrimaryKey names this property by string, so renaming it means changing that attribute
        /// too; being int?, an instance may hold no key at all.
        /// </summary>
        public int? CompanyDomainCode { get; set; }
        /// <summary>
        /// Required turns away null, empty or blank text, and MaxLength rejects anything over 150
        /// characters.
        /// </summary>
        [Display(ResourceType = typeof(CompanyDomainRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(CompanyDomainRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(CompanyDomainRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }
        [Display(ResourceType = typeof(CompanyDomainRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(CompanyDomainRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(CompanyDomainRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }
    }
}
