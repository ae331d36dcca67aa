/*
 * Lookup row for a job type, with English and Arabic names and audit stamps; recruit jobs point to
 * it.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public partial class Rec_JobType
    {
        public Rec_JobType()
        {
            // The recruit-job set starts empty rather than null, so code can add jobs at once.
            this.Rec_RecruitJob = new HashSet<Rec_RecruitJob>();
        }
        public int JobTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int Audit_CreatedBy { get; set; }
        public System.DateTime Audit_CreationDate { get; set; }
        public Nullable<System.DateTime> Audit_ModificationDate { get; set; }
        public Nullable<int> Audit_ModifiedBy { get; set; }

        public virtual ICollection<Rec_RecruitJob> Rec_RecruitJob { get; set; }
    }
}
