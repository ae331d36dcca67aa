/*
 * Pairs a question template code with a survey category code.
 */
namespace Models.Recruitment
{
    public class QuestionTemplateSurveyCategoryModel
    {
        public int QuestionTemplateCode { get; set; }
        public int SurveyCategoryCode { get; set; }
    }
}
