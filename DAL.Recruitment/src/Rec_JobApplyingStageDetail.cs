/*
 * Holds one invitation-and-result record under an applicant stage record: invitation date and time
 * window, which channels (SMS, e-mail, other) were used, the message texts and CC list, attendance
 * and result fields, audit stamps, and Hijri text copies of its dates. It points up to one
 * Rec_JobApplyingStages and down to a set of Rec_JobApplyingStageEvaluation rows.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public partial class Rec_JobApplyingStageDetail
    {
        public Rec_JobApplyingStageDetail()
        {
            // The evaluation set starts empty rather than null, so callers can add to it right
            // after construction; adding the same instance twice keeps one copy.
            this.Rec_JobApplyingStageEvaluation = new HashSet<Rec_JobApplyingStageEvaluation>();
        }

        public int JobApplyingStageDetailCode { get; set; }
        public int JobApplyingStageCode { get; set; }
        public Nullable<System.DateTime> InvitationDate { get; set; }
        public Nullable<System.TimeSpan> FromTime { get; set; }
        public Nullable<System.TimeSpan> ToTime { get; set; }
        public Nullable<bool> SentBySMS { get; set; }
        public Nullable<bool> SentByEmail { get; set; }
        public Nullable<bool> SentByOther { get; set; }
        public string EmailContent { get; set; }
        public string SMSContent { get; set; }
        public string Notes { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModificationDate { get; set; }
        public string EmailSubject { get; set; }
        public string InvitationDateHijri { get; set; }
        public string CreationDateHijri { get; set; }
        public string ModificationDateHijri { get; set; }
        /// <summary>
        /// These nullable byte fields use null for "not yet recorded", and any stored value must
        /// fit 0 to 255.
        /// </summary>
        public Nullable<byte> AttendInterview { get; set; }
        public Nullable<System.TimeSpan> AttendTime { get; set; }
        public Nullable<byte> HasAnotherInterview { get; set; }
        public Nullable<byte> ResultStatus { get; set; }
        public string ResultNotes { get; set; }
        public string AbsenceReason { get; set; }
        public string EmailCC { get; set; }
        
        public virtual Rec_JobApplyingStages Rec_JobApplyingStages { get; set; }
        public virtual ICollection<Rec_JobApplyingStageEvaluation> Rec_JobApplyingStageEvaluation { get; set; }
    }
}
