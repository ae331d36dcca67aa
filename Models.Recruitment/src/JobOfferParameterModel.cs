/*
 * Maps one row of dbo.Rec_JobOfferParameter, the parameter that a JobOfferDetailModel points at
 * through JobOfferParameterCode: English and Arabic names, a type, an order number, an active
 * flag, a required group code and its own audit columns. Every rule is a data annotation whose
 * label and message keys resolve against JobOfferParameterRes.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_JobOfferParameter", Schema = "dbo")]
    [PrimaryKey("JobOfferParameterCode")]
    public class JobOfferParameterModel : IAuditModel
    {
        public int? JobOfferParameterCode { get; set; }
        /// <summary>
        /// The pattern admits only ASCII letters and whitespace, so "Basic Salary" passes while
        /// "Salary 2" or "Base-Pay" fail; an empty value slips past the pattern but not Required.
        /// </summary>
        [Display(ResourceType = typeof(JobOfferParameterRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(JobOfferParameterRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(JobOfferParameterRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        [RegularExpression("^[a-zA-Z\\s]+$", ErrorMessageResourceType = typeof(JobOfferParameterRes), ErrorMessageResourceName = "CantUsingSpecialCharactersAndNum")]
        public string Name { get; set; }
        [Display(ResourceType = typeof(JobOfferParameterRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(JobOfferParameterRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(JobOfferParameterRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]

        public string Arabic_Name { get; set; }
        /// <summary>
        /// A byte always has a value, so Range(1, 255) is what turns away 0, and it shows the same
        /// message as a missing type.
        /// </summary>
        [Display(ResourceType = typeof(JobOfferParameterRes), Name = "ParameterTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(JobOfferParameterRes), ErrorMessageResourceName = "ParameterTypeRequired")]
        [Range(1, 255, ErrorMessageResourceType = typeof(JobOfferParameterRes), ErrorMessageResourceName = "ParameterTypeRequired")]
        public byte ParameterType { get; set; }
        /// <summary>
        /// Order numbers run from 1 to 999, so 0 or 1000 fails.
        /// </summary>
        [Display(ResourceType = typeof(JobOfferParameterRes), Name = "OrderNoLabel")]
        [Required(ErrorMessageResourceType = typeof(JobOfferParameterRes), ErrorMessageResourceName = "OrderNoRequired")]
        [Range(1, 999, ErrorMessageResourceType = typeof(JobOfferParameterRes), ErrorMessageResourceName = "OrderNoRange")]
        public int OrderNo { get; set; }
        [Display(ResourceType = typeof(JobOfferParameterRes), Name = "IsActiveLabel")]
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public global::System.DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public global::System.DateTime? ModificationDate { get; set; }
        /// <summary>
        /// Being int?, this can be null, which Required then rejects, unlike the non-nullable
        /// fields above where Required never fires.
        /// </summary>
        [Display(ResourceType = typeof(JobOfferParameterRes), Name = "JobOfferParameterGroupLebel")]
        [Required(ErrorMessageResourceType = typeof(JobOfferParameterRes), ErrorMessageResourceName = "JobOfferParameterGroupRequired")]
        public int? JobOfferParameterGroupCode { get; set; }
    }
}
