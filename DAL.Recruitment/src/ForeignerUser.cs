/*
 * Represents an external applicant account with login, contact and profile fields, and gathers
 * seven collections tied to it: job answers, offers, audit actions, applying stages, job stages,
 * applications and recruit employee records. The constructor fills all seven with empty sets, so
 * code can add to them on a new user without a null check.
 */
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public class ForeignerUser
    {
        public ForeignerUser()
        {
            this.Rec_RecruitJobAnswer = new HashSet<Rec_RecruitJobAnswer>();
            this.Rec_JobOffer = new HashSet<Rec_JobOffer>();
            this.ForeignerAuditActions = new HashSet<ForeignerAuditAction>();
            this.Rec_JobApplyingStages = new HashSet<Rec_JobApplyingStages>();
            this.Rec_ForeignerJobStages = new HashSet<Rec_ForeignerJobStages>();
            this.Rec_ApplyForJob = new HashSet<Rec_ApplyForJob>();
            this.Rec_RecruitEmployee = new HashSet<Rec_RecruitEmployee>();
        }

        /// <summary>
        /// This is the value that ForeignerAuditAction, Rec_ApplyForJob and Rec_ForeignerJobStages
        /// carry in their own ForeignerUserCode fields.
        /// </summary>
        public int ForeignerUserCode { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// IsActive, ApproveTermsAndConditions and IsOffline are plain bools, so a new instance
        /// starts with all three false.
        /// </summary>
        public bool IsActive { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string PersonalPhoto { get; set; }
        public string PhoneNumber { get; set; }
        public bool ApproveTermsAndConditions { get; set; }
        public bool IsOffline { get; set; }
        public virtual ICollection<Rec_RecruitJobAnswer> Rec_RecruitJobAnswer { get; set; }
        public virtual ICollection<Rec_JobOffer> Rec_JobOffer { get; set; }
        public virtual ICollection<ForeignerAuditAction> ForeignerAuditActions { get; set; }
        public virtual ICollection<Rec_JobApplyingStages> Rec_JobApplyingStages { get; set; }
        public virtual ICollection<Rec_ForeignerJobStages> Rec_ForeignerJobStages { get; set; }
        public virtual ICollection<Rec_ApplyForJob> Rec_ApplyForJob { get; set; }
        public virtual ICollection<Rec_RecruitEmployee> Rec_RecruitEmployee { get; set; }
    }
}
