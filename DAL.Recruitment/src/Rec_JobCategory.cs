/*
 * Lookup row for a job category, with English and Arabic names and audit stamps; positions and
 * recruit jobs point to it through two collections.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public partial class Rec_JobCategory
    {
        public Rec_JobCategory()
        {
            this.Positions = new HashSet<Position>();
            this.Rec_RecruitJob = new HashSet<Rec_RecruitJob>();
        }
        public int JobCategoryCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int Audit_CreatedBy { get; set; }
        public System.DateTime Audit_CreationDate { get; set; }
        /// <summary>
        /// Modification stamps stay null until the row is first edited. The creation stamps are
        /// non-nullable and read 0 and DateTime.MinValue if never set.
        /// </summary>
        public Nullable<System.DateTime> Audit_ModificationDate { get; set; }
        public Nullable<int> Audit_ModifiedBy { get; set; }
        
        public virtual ICollection<Position> Positions { get; set; }   
        public virtual ICollection<Rec_RecruitJob> Rec_RecruitJob { get; set; }
    }
}
