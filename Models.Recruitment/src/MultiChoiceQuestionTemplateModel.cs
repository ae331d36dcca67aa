/*
 * Extends the question template with a list of multi-choice answers, which the constructor creates
 * empty after the base constructor runs, so callers can add answers without a null check.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    public class MultiChoiceQuestionTemplateModel : QuestionTemplateModel
    {
        public MultiChoiceQuestionTemplateModel():base()
        {
            this.MultiChoiceAnswers = new List<MultiChoiceAnswerModel>();
        }

        public List<MultiChoiceAnswerModel> MultiChoiceAnswers { get; set; }
    }
}
