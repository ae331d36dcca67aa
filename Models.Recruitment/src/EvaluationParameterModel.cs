/*
 * Maps one row of dbo.Rec_EvaluationParameter: a named parameter with a type code, an active flag,
 * an optional maximum degree and a list of choices. It implements IAuditModel but, unlike the
 * models here that derive from Audit, declares CreatedBy, CreationDate, ModifiedBy and
 * ModificationDate itself. Its labels and messages are read from JobOfferParameterRes.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_EvaluationParameter", Schema = "dbo")]
    [PrimaryKey("EvaluationParameterCode")]
    public class EvaluationParameterModel : IAuditModel
    {
        public int? EvaluationParameterCode { get; set; }
        [Display(ResourceType = typeof(JobOfferParameterRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(JobOfferParameterRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(JobOfferParameterRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }
        [Display(ResourceType = typeof(JobOfferParameterRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(JobOfferParameterRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(JobOfferParameterRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }
        /// <summary>
        /// Required cannot fail on a byte, so Range(1, 255) is what rejects 0, and because it
        /// reuses the ParameterTypeRequired key, a type of 0 shows the same text as a missing one.
        /// </summary>
        [Display(ResourceType = typeof(JobOfferParameterRes), Name = "ParameterTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(JobOfferParameterRes), ErrorMessageResourceName = "ParameterTypeRequired")]
        [Range(1, 255, ErrorMessageResourceType = typeof(JobOfferParameterRes), ErrorMessageResourceName = "ParameterTypeRequired")]
        public byte ParameterTypeCode { get; set; }
        [Display(ResourceType = typeof(JobOfferParameterRes), Name = "IsActiveLabel")]
        public bool IsActive { get; set; }
        /// <summary>
        /// No range check applies, so null, zero or negative degrees all pass validation.
        /// </summary>
        [Display(ResourceType = typeof(JobOfferParameterRes), Name = "MaxValueDegreeLabel")]
        public int? MaxValueDegree { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public System.DateTime? ModificationDate { get; set; }
        public bool IsSelected { get; set; }
        public int EvaluationInterviewStageCode { get; set; }
        public string ParameterName { get; set; }
        public bool IsParameterUsed { get; set; }

        public List<EvaluationParameterChoiceModel> EvaluationParameterChoice { get; set; }
        /// <summary>
        /// The constructor starts the choice list empty, so a new instance can be added to without
        /// a null check.
        /// </summary>
        public EvaluationParameterModel()
        {
            EvaluationParameterChoice = new List<EvaluationParameterChoiceModel>();
        }
    }

}
