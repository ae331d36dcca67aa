/*
 * Lookup of visa statuses with names in two languages and audit fields. Recruit employees with a
 * given status are reached through a collection that the constructor starts empty, so adding one
 * never meets a null.
 */
namespace DAL.Recruitment
{
    using System;
    using System.Collections.Generic;
    
    public class Rec_VisaStatus
    {
        public Rec_VisaStatus()
        {
            this.Rec_RecruitEmployee = new HashSet<Rec_RecruitEmployee>();
        }
    
        public int VisaStatusCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int Audit_CreatedBy { get; set; }
        public System.DateTime Audit_CreationDate { get; set; }
        public Nullable<System.DateTime> Audit_ModificationDate { get; set; }
        public Nullable<int> Audit_ModifiedBy { get; set; }
    
        public virtual ICollection<Rec_RecruitEmployee> Rec_RecruitEmployee { get; set; }
    }
}
