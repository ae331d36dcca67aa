/*
 * Represents a company size band given by FromSize and ToSize, with audit stamps, linked to the
 * employee experience records that use it; the constructor starts that collection empty.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public class Rec_CompanySize
    {
        public Rec_CompanySize()
        {
            this.Rec_RecruitEmployeeExperiance = new HashSet<Rec_RecruitEmployeeExperiance>();
        }

        public int CompanySizeCode { get; set; }
        /// <summary>
        /// The class does not check that FromSize is at most ToSize.
        /// </summary>
        public int FromSize { get; set; }
        public int ToSize { get; set; }
        public int Audit_CreatedBy { get; set; }
        public System.DateTime Audit_CreationDate { get; set; }
        public Nullable<System.DateTime> Audit_ModificationDate { get; set; }
        public Nullable<int> Audit_ModifiedBy { get; set; }
        public virtual ICollection<Rec_RecruitEmployeeExperiance> Rec_RecruitEmployeeExperiance { get; set; }
    }
}
