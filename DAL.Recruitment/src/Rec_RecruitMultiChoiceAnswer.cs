/*
 * One option among a job question's multiple-choice answers, with a description, an Arabic
 * description and a flag for whether it is correct.
 */
namespace DAL.Recruitment
{
    public class Rec_RecruitMultiChoiceAnswer
    {
        public int RecruitMultiChoiceAnswerCode { get; set; }
        public int RecruitJobQuestionCode { get; set; }
        public string AnswerDescription { get; set; }
        public string AnswerDescription_Arabic { get; set; }
        public bool IsTrue { get; set; }
    
        public virtual Rec_RecruitJobQuestion Rec_RecruitJobQuestion { get; set; }
    }
}
