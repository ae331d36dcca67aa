/*
 * Represents one foreigner user's application to one recruit job, tracking submission, grading,
 * evaluation, the interview stage reached, offers and hiring, plus the hiring details recorded for
 * it. Dates are kept both as DateTime values and as Hijri strings, and the constructor starts the
 * hiring-detail collection empty.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public class Rec_ApplyForJob
    {
        public Rec_ApplyForJob()
        {
            this.Rec_HirinigDetails = new HashSet<Rec_HirinigDetails>();
        }

        public int ApplyForJobCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int ForeignerUserCode { get; set; }
        /// <summary>
        /// IsSubmitted is a plain bool while SubmissionDate is nullable, so an unsubmitted
        /// application can carry false with a null date.
        /// </summary>
        public bool IsSubmitted { get; set; }
        public Nullable<System.DateTime> SubmissionDate { get; set; }
        public Nullable<int> TotalGrade { get; set; }
        public Nullable<byte> EvaluationStatus { get; set; }
        public Nullable<System.DateTime> EvaluationDate { get; set; }
        public Nullable<int> PersonalInterviewStageCode { get; set; }
        /// <summary>
        /// PassedStages is a nullable byte, counting from 0 to 255, or null.
        /// </summary>
        public Nullable<byte> PassedStages { get; set; }
        public Nullable<bool> HaveOffers { get; set; }
        public Nullable<bool> IsHired { get; set; }
        public string SubmissionDateHijri { get; set; }
        public string EvaluationDateHijri { get; set; }
        public Nullable<bool> HaveQuestion { get; set; }
        public Nullable<byte> killerQuestion { get; set; }
        public bool IsInternal { get; set; }
        public bool SendEmailEvalStatus { get; set; }
        public virtual ForeignerUser ForeignerUser { get; set; }
        public virtual Rec_PersonalInterviewStages Rec_PersonalInterviewStages { get; set; }
        public virtual Rec_RecruitJob Rec_RecruitJob { get; set; }
        public virtual ICollection<Rec_HirinigDetails> Rec_HirinigDetails { get; set; }
    }
}
