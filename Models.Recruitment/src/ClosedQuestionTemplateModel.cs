/*
 * Models a closed-answer question template stored in its own answer table, whose rows link back to
 * the question template table through QuestionTemplateCode. The annotations check the stored
 * answer value, and Validate adds a grade check that applies only to evaluated questions.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_ClosedAnswer", Schema = "dbo")]
    [PrimaryKey("ClosedAnswerCode")]
    [MasterTable("Rec_QuestionTemplate", "dbo")]
    [MasterTableForeignKey("QuestionTemplateCode")]
    public class ClosedQuestionTemplateModel : QuestionTemplateModel, IValidatableObject
    {
        public int ClosedAnswerCode { get; set; }
        
        /// <summary>
        /// The range starts at 1, so the unset byte value 0 fails; Required alone cannot catch that
        /// on a non-nullable type.
        /// </summary>
        [Display(ResourceType = typeof(QuestionTemplateRes), Name = "AnswerLabel")]
        [Required(ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "AnswerRequired")]
        [Range(1, byte.MaxValue, ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "AnswerRequired")]
        public byte AnswerValue { get; set; }

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (this.QuestionKind == (int)QuestionKinds.Evaluated)
            {
                if (!this.QuestionGrade.HasValue || this.QuestionGrade <= 0)
                {
                    yield return new ValidationResult(QuestionTemplateRes.QuestionGradeRequired, new[] { "QuestionGrade" });
                }
            }
        }
    }
}
