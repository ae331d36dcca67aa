/*
 * Records the hiring outcome for one job application: a bool result, an optional rejection reason,
 * the hiring date in DateTime and Hijri string forms, a note, the creator and branch, plus the
 * required files attached. The constructor starts the file collection empty.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public class Rec_HirinigDetails
    {
        public Rec_HirinigDetails()
        {
            this.Rec_HirinigRequiredFiles = new HashSet<Rec_HirinigRequiredFiles>();
        }

        public int HirinigDetailCode { get; set; }
        public int ApplyForJobCode { get; set; }
        public bool HireResult { get; set; }
        public Nullable<int> RejectHiringCode { get; set; }
        public System.DateTime HirinigDate { get; set; }
        public string HirinigDateHijri { get; set; }
        public string Note { get; set; }
        public int CreatedBy { get; set; }
        public Nullable<int> BranchId { get; set; }
        public virtual Rec_ReasonsRejectHiring Rec_ReasonsRejectHiring { get; set; }
        public virtual ICollection<Rec_HirinigRequiredFiles> Rec_HirinigRequiredFiles { get; set; }
        public virtual Rec_ApplyForJob Rec_ApplyForJob { get; set; }
    }
}
