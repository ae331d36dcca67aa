/*
 * Defines one job offer parameter: names, a sort order, a type byte, an active flag and audit
 * stamps. It may belong to one parameter group. Offer detail rows and recruit-job parameter rows
 * point to it.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public partial class Rec_JobOfferParameter
    {
        public Rec_JobOfferParameter()
        {
            this.Rec_JobOfferDetail = new HashSet<Rec_JobOfferDetail>();
            this.Rec_RecruitJobOfferParameter = new HashSet<Rec_RecruitJobOfferParameter>();
        }

        public int JobOfferParameterCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// OrderNo is a plain int with no uniqueness kept here, so two parameters can share a
        /// value.
        /// </summary>
        public int OrderNo { get; set; }
        public byte ParameterType { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModificationDate { get; set; }
        /// <summary>
        /// The group key is nullable, so a parameter with null here belongs to no group.
        /// </summary>
        public Nullable<int> JobOfferParameterGroupCode { get; set; }
        
        public virtual ICollection<Rec_JobOfferDetail> Rec_JobOfferDetail { get; set; }
        public virtual Rec_JobOfferParameterGroup Rec_JobOfferParameterGroup { get; set; }
        public virtual ICollection<Rec_RecruitJobOfferParameter> Rec_RecruitJobOfferParameter { get; set; }
    }
}
