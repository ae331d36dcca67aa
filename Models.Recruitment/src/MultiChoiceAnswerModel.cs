using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Recruitment.Resources;

namespace Models.Recruitment
{
    /// <summary>
    /// Each answer row belongs to one question template through QuestionTemplateCode, named as the
    /// master foreign key.
    /// </summary>
    [Table("Rec_MultiChoiceAnswer", Schema = "dbo")]
    [PrimaryKey("MultiChoiceAnswerCode")]
    [MasterTable("Rec_QuestionTemplate", "dbo")]
    [MasterTableForeignKey("QuestionTemplateCode")]
    public class MultiChoiceAnswerModel : IAuditModel
    {
        /// <summary>
        /// Nullable so a new answer can be posted without a code before it is saved.
        /// </summary>
        public int? MultiChoiceAnswerCode { get; set; }

        public int QuestionTemplateCode { get; set; }

        /// <summary>
        /// the represented string to be representd in this answer field
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "AnswerDescriptionRequired")]
        [MaxLength(250, ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "AnswerDescriptionExceededMaxLength")]
        public string AnswerDescription { get; set; }
        
        /// <summary>
        /// the represented string to be representd in this answer field in Arabic
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "AnswerDescriptionArabicRequired")]
        [MaxLength(250, ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "AnswerDescriptionExceededMaxLength")]
        public string AnswerDescription_Arabic { get; set; }

        /// <summary>
        /// the isTrue indicates that this answer is a correct answer which contribut in calaculating the Grade of a Question
        /// </summary>
        public bool IsTrue { get; set; }
    }
}
