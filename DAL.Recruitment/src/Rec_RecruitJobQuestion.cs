/*
 * Attaches one question template to a job posting, with an optional grade, a mandatory flag, an
 * optional kind and a changed-answer flag. Six collections hold answer definitions of different
 * shapes: closed, date range, multiple choice, numeric range, rating and ranking. Each child row
 * points back to the question through RecruitJobQuestionCode.
 */
namespace DAL.Recruitment
{
    using System;
    using System.Collections.Generic;
    
    public class Rec_RecruitJobQuestion
    {
        /// <summary>
        /// Every answer collection starts as an empty HashSet, so answers can be added to a new
        /// question without a null check.
        /// </summary>
        public Rec_RecruitJobQuestion()
        {
            this.Rec_RecruitClosedAnswer = new HashSet<Rec_RecruitClosedAnswer>();
            this.Rec_RecruitDateRangeAnswer = new HashSet<Rec_RecruitDateRangeAnswer>();
            this.Rec_RecruitMultiChoiceAnswer = new HashSet<Rec_RecruitMultiChoiceAnswer>();
            this.Rec_RecruitNumRangeAnswer = new HashSet<Rec_RecruitNumRangeAnswer>();
            this.Rec_RecruitRatingAnswer = new HashSet<Rec_RecruitRatingAnswer>();
            this.Rec_RecruitRankingAnswer = new HashSet<Rec_RecruitRankingAnswer>();
        }
    
        public int RecruitJobQuestionCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public Nullable<int> QuestionGrade { get; set; }
        public bool IsMandatoryQuestion { get; set; }
        /// <summary>
        /// QuestionKind is a nullable int, and the class does not tie its value to which answer
        /// collection holds entries.
        /// </summary>
        public Nullable<int> QuestionKind { get; set; }
        public bool IsAnswerChanged { get; set; }
    
        public virtual Rec_QuestionTemplate Rec_QuestionTemplate { get; set; }
        public virtual Rec_RecruitJob Rec_RecruitJob { get; set; }
        public virtual ICollection<Rec_RecruitClosedAnswer> Rec_RecruitClosedAnswer { get; set; }
        public virtual ICollection<Rec_RecruitDateRangeAnswer> Rec_RecruitDateRangeAnswer { get; set; }
        public virtual ICollection<Rec_RecruitMultiChoiceAnswer> Rec_RecruitMultiChoiceAnswer { get; set; }
        public virtual ICollection<Rec_RecruitNumRangeAnswer> Rec_RecruitNumRangeAnswer { get; set; }
        public virtual ICollection<Rec_RecruitRatingAnswer> Rec_RecruitRatingAnswer { get; set; }
        public virtual ICollection<Rec_RecruitRankingAnswer> Rec_RecruitRankingAnswer { get; set; }
    }
}
