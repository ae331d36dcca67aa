/*
 * Lookup row for a reason to reject hiring, with English and Arabic names and audit stamps; hiring
 * detail rows point to it.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public partial class Rec_ReasonsRejectHiring
    {
        public Rec_ReasonsRejectHiring()
        {
            // The hiring-detail set starts empty, so a reason can collect rows without a null
            // check.
            this.Rec_HirinigDetails = new HashSet<Rec_HirinigDetails>();
        }
        public int RejectHiringCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int Audit_CreatedBy { get; set; }
        public System.DateTime Audit_CreationDate { get; set; }
        public Nullable<System.DateTime> Audit_ModificationDate { get; set; }
        public Nullable<int> Audit_ModifiedBy { get; set; }

        public virtual ICollection<Rec_HirinigDetails> Rec_HirinigDetails { get; set; }
    }
}
