/*
 * Lookup row that groups job offer parameters, with English and Arabic names and audit stamps.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public partial class Rec_JobOfferParameterGroup
    {
        public Rec_JobOfferParameterGroup()
        {
            // The parameter set starts empty, so a new group can collect parameters without a null
            // check.
            this.Rec_JobOfferParameter = new HashSet<Rec_JobOfferParameter>();
        }

        public int JobOfferParameterGroupCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int Audit_CreatedBy { get; set; }
        public System.DateTime Audit_CreationDate { get; set; }
        public Nullable<System.DateTime> Audit_ModificationDate { get; set; }
        public Nullable<int> Audit_ModifiedBy { get; set; }
        
        public virtual ICollection<Rec_JobOfferParameter> Rec_JobOfferParameter { get; set; }
    }
}
