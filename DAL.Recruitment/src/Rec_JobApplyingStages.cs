/*
 * Ties one foreigner user to one personal interview stage of one recruit job. It adds flags for
 * invitation and forwarding, an optional test result byte and the candidate's opinion text.
 * Scheduled details and attached files hang off it as two child collections.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public partial class Rec_JobApplyingStages
    {
        public Rec_JobApplyingStages()
        {
            // Both child sets start empty, so adding details or files needs no null check.
            this.Rec_JobApplyingStageDetail = new HashSet<Rec_JobApplyingStageDetail>();
            this.Rec_JobApplyingStageFiles = new HashSet<Rec_JobApplyingStageFiles>();
        }

        public int JobApplyingStageCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int ForeignerUserCode { get; set; }
        public int PersonalInterviewStageCode { get; set; }
        public bool SendInvetation { get; set; }
        public Nullable<byte> TestResult { get; set; }
        public string CandidateOpinion { get; set; }
        public bool SendToManger { get; set; }
        
        public virtual ForeignerUser ForeignerUser { get; set; }
        public virtual ICollection<Rec_JobApplyingStageDetail> Rec_JobApplyingStageDetail { get; set; }
        public virtual Rec_PersonalInterviewStages Rec_PersonalInterviewStages { get; set; }
        public virtual Rec_RecruitJob Rec_RecruitJob { get; set; }
        public virtual ICollection<Rec_JobApplyingStageFiles> Rec_JobApplyingStageFiles { get; set; }
    }
}
