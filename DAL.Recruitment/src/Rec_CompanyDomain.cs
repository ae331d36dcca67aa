/*
 * Represents a company domain with English and Arabic names and Audit_-prefixed stamps, linked to
 * the employee experience records in that domain. Audit_CreatedBy and Audit_CreationDate are
 * required; the modification pair stays null until set.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public class Rec_CompanyDomain
    {
        public Rec_CompanyDomain()
        {
            this.Rec_RecruitEmployeeExperiance = new HashSet<Rec_RecruitEmployeeExperiance>();
        }

        public int CompanyDomainCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int Audit_CreatedBy { get; set; }
        public System.DateTime Audit_CreationDate { get; set; }
        public Nullable<System.DateTime> Audit_ModificationDate { get; set; }
        public Nullable<int> Audit_ModifiedBy { get; set; }
        public virtual ICollection<Rec_RecruitEmployeeExperiance> Rec_RecruitEmployeeExperiance { get; set; }
    }
}
