/*
 * Defines one personal interview stage: names, a message subject and body, flags for needing an
 * invitation and a candidate opinion, and audit stamps. Five collections link it to recruit-job
 * stages, applicant stage records, evaluation entries, foreigner job stages and job applications.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public partial class Rec_PersonalInterviewStages
    {
        public Rec_PersonalInterviewStages()
        {
            // All five child sets start empty, so none is null on a newly built stage.
            this.Rec_RecruitJobStages = new HashSet<Rec_RecruitJobStages>();
            this.Rec_JobApplyingStages = new HashSet<Rec_JobApplyingStages>();
            this.Rec_EvaluationInterviewStage = new HashSet<Rec_EvaluationInterviewStage>();
            this.Rec_ForeignerJobStages = new HashSet<Rec_ForeignerJobStages>();
            this.Rec_ApplyForJob = new HashSet<Rec_ApplyForJob>();
        }
    
        public int PersonalInterviewStageCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        /// <summary>
        /// This flag and NeedCandidateOpinion are non-nullable bools, so both read false on a stage
        /// built without setting them.
        /// </summary>
        public bool NeedInvatition { get; set; }
        public int Audit_CreatedBy { get; set; }
        public System.DateTime Audit_CreationDate { get; set; }
        public Nullable<System.DateTime> Audit_ModificationDate { get; set; }
        public Nullable<int> Audit_ModifiedBy { get; set; }
        public bool NeedCandidateOpinion { get; set; }
        
        public virtual ICollection<Rec_RecruitJobStages> Rec_RecruitJobStages { get; set; }
        public virtual ICollection<Rec_JobApplyingStages> Rec_JobApplyingStages { get; set; }
        public virtual ICollection<Rec_EvaluationInterviewStage> Rec_EvaluationInterviewStage { get; set; }
        public virtual ICollection<Rec_ForeignerJobStages> Rec_ForeignerJobStages { get; set; }
        public virtual ICollection<Rec_ApplyForJob> Rec_ApplyForJob { get; set; }
    }
}
