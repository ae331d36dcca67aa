/*
 * Represents a contact type with English and Arabic names and Audit_-prefixed stamps, and the
 * recruit employee contacts of that type; the constructor starts that collection as an empty set
 * so contacts can be added at once.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public class Rec_ContactType
    {
        public Rec_ContactType()
        {
            this.Rec_RecruitEmployeeContact = new HashSet<Rec_RecruitEmployeeContact>();
        }

        public int ContactTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int Audit_CreatedBy { get; set; }
        public System.DateTime Audit_CreationDate { get; set; }
        public Nullable<System.DateTime> Audit_ModificationDate { get; set; }
        public Nullable<int> Audit_ModifiedBy { get; set; }
        public virtual ICollection<Rec_RecruitEmployeeContact> Rec_RecruitEmployeeContact { get; set; }
    }
}
