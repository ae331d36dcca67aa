/*
 * One rating option for a question template, with a numeric rating, a symbol icon string and a
 * virtual navigation property to its template.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    public class RatingAnswerModel
    {
        public int RatingAnswerCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public int RatingNumber { get; set; }
        public string RatingSymbolIcon { get; set; }
        
        public virtual QuestionTemplateModel Rec_QuestionTemplate { get; set; }
    }
}
