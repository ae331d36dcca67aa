/*
 * Models a numeric-range question template stored in its own answer table and linked by
 * QuestionTemplateCode. The attributes check each bound and compare ToNumber with FromNumber,
 * while Validate requires at least one bound and, for evaluated questions, a positive grade.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_NumRangeAnswer", Schema = "dbo")]
    [PrimaryKey("NumRangeAnswerCode")]
    [MasterTable("Rec_QuestionTemplate", "dbo")]
    [MasterTableForeignKey("QuestionTemplateCode")]
    public class NumRangeQuestionTemplateModel : QuestionTemplateModel, IValidatableObject
    {
        public int NumRangeAnswerCode { get; set; }

        /// <summary>
        /// A range spanning all of int admits every value the type can hold, and RangeAttribute
        /// passes null.
        /// </summary>
        [Display(ResourceType = typeof(QuestionTemplateRes), Name = "FromNumberLabel")]
        [Range(int.MinValue, int.MaxValue, ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "FromNumberRange")]
        public int? FromNumber { get; set; }

        [Display(ResourceType = typeof(QuestionTemplateRes), Name = "ToNumberLabel")]
        [Range(int.MinValue, int.MaxValue, ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "ToNumberRange")]
        [GreaterNumber(EarlierNumberField = "FromNumber", ErrorMessageResourceType = typeof(QuestionTemplateRes), ErrorMessageResourceName = "ToNumberGreaterThanFromNumber")]
        public int? ToNumber { get; set; }

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // Either bound alone is enough: FromNumber 5 with ToNumber null passes. The error is
            // keyed to the base QuestionAnswer member rather than to either bound.
            if (!this.FromNumber.HasValue && !this.ToNumber.HasValue)
            {
                yield return new ValidationResult(QuestionTemplateRes.QuestionAnswerRequired, new[] { "QuestionAnswer" });
            }

            if (this.QuestionKind == (int)QuestionKinds.Evaluated)
            {
                // A null, zero or negative grade is reported here, because the base Range
                // attribute lets null through.
                if(!this.QuestionGrade.HasValue || this.QuestionGrade <= 0)
                {
                    yield return new ValidationResult(QuestionTemplateRes.QuestionGradeRequired, new[] { "QuestionGrade" });
                }
            }
        }
    }
}
