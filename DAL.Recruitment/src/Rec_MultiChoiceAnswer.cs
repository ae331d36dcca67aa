/*
 * One option of a multiple-choice question template, with English and Arabic text. IsTrue is a
 * plain bool, so nothing here limits how many options of one template carry it.
 */
namespace DAL.Recruitment
{
    public partial class Rec_MultiChoiceAnswer
    {
        public int MultiChoiceAnswerCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public string AnswerDescription { get; set; }
        public bool IsTrue { get; set; }
        public string AnswerDescription_Arabic { get; set; }
        
        public virtual Rec_QuestionTemplate Rec_QuestionTemplate { get; set; }
    }
}
