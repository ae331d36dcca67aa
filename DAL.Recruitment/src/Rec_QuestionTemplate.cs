/*
 * Describes one question template: its type, a kind number, English and Arabic text, an optional
 * grade, default and active flags, an optional menu code, two optional byte classifiers and audit
 * stamps. Each answer format has its own child collection (closed, date range, multiple choice,
 * numeric range, rating, ranking). Further collections link the template to recruit jobs, recorded
 * answers and positions.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public partial class Rec_QuestionTemplate
    {
        public Rec_QuestionTemplate()
        {
            // All nine child sets are created empty, so any answer format can be filled without
            // null checks, even formats the template never uses.
            this.Rec_ClosedAnswer = new HashSet<Rec_ClosedAnswer>();
            this.Rec_DateRangeAnswer = new HashSet<Rec_DateRangeAnswer>();
            this.Rec_MultiChoiceAnswer = new HashSet<Rec_MultiChoiceAnswer>();
            this.Rec_NumRangeAnswer = new HashSet<Rec_NumRangeAnswer>();
            this.Rec_RecruitJobQuestion = new HashSet<Rec_RecruitJobQuestion>();
            this.Rec_RecruitJobAnswer = new HashSet<Rec_RecruitJobAnswer>();
            this.Rec_QuestionTemplatePositions = new HashSet<Rec_QuestionTemplatePositions>();
            this.Rec_RatingAnswer = new HashSet<Rec_RatingAnswer>();
            this.Rec_RankingAnswer = new HashSet<Rec_RankingAnswer>();
        }

        public int QuestionTemplateCode { get; set; }
        /// <summary>
        /// QuestionTypeCode and QuestionKind are both plain ints, and nothing here ties one to the
        /// other.
        /// </summary>
        public int QuestionTypeCode { get; set; }
        public int QuestionKind { get; set; }
        public string QuestionDescription { get; set; }
        /// <summary>
        /// QuestionGrade is nullable, so an ungraded question holds null rather than 0, and totals
        /// over grades have to treat null on its own.
        /// </summary>
        public Nullable<int> QuestionGrade { get; set; }
        /// <summary>
        /// IsDefaultForNewJob and IsDefaultForPMS are independent bools, so one template can carry
        /// both flags.
        /// </summary>
        public bool IsDefaultForNewJob { get; set; }
        public Nullable<int> SystemMenuCode { get; set; }
        public bool IsActive { get; set; }
        public string QuestionDescription_Arabic { get; set; }
        public int Audit_CreatedBy { get; set; }
        public System.DateTime Audit_CreationDate { get; set; }
        public Nullable<System.DateTime> Audit_ModificationDate { get; set; }
        public Nullable<int> Audit_ModifiedBy { get; set; }
        public bool IsDefaultForPMS { get; set; }
        public Nullable<byte> ElementTypeCode { get; set; }
        public Nullable<byte> EvaluationTypeCode { get; set; }
        
        public virtual ICollection<Rec_ClosedAnswer> Rec_ClosedAnswer { get; set; }
        public virtual ICollection<Rec_DateRangeAnswer> Rec_DateRangeAnswer { get; set; }
        public virtual ICollection<Rec_MultiChoiceAnswer> Rec_MultiChoiceAnswer { get; set; }
        public virtual ICollection<Rec_NumRangeAnswer> Rec_NumRangeAnswer { get; set; }
        public virtual Rec_QuestionType Rec_QuestionType { get; set; }
        public virtual ICollection<Rec_RecruitJobQuestion> Rec_RecruitJobQuestion { get; set; }
        public virtual ICollection<Rec_RecruitJobAnswer> Rec_RecruitJobAnswer { get; set; }
        public virtual ICollection<Rec_QuestionTemplatePositions> Rec_QuestionTemplatePositions { get; set; }
        public virtual ICollection<Rec_RatingAnswer> Rec_RatingAnswer { get; set; }
        public virtual ICollection<Rec_RankingAnswer> Rec_RankingAnswer { get; set; }

    }
}
