/*
 * Describes one work site with names, address, postal code and audit fields. It is tied to a
 * country, city and location by code, and lists the job postings held there.
 */
namespace DAL.Recruitment
{
    using System;
    using System.Collections.Generic;
    
    public class Rec_WorkSite
    {
        public Rec_WorkSite()
        {
            this.Rec_RecruitJob = new HashSet<Rec_RecruitJob>();
        }
    
        public int WorkSiteCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string WorkSiteAddress { get; set; }
        public string PostalCode { get; set; }
        public int CountryCode { get; set; }
        public int CityCode { get; set; }
        /// <summary>
        /// LocationCode is a byte, unlike the integer country and city codes, so its range is 0 to
        /// 255.
        /// </summary>
        public byte LocationCode { get; set; }
        public int Audit_CreatedBy { get; set; }
        public System.DateTime Audit_CreationDate { get; set; }
        public Nullable<System.DateTime> Audit_ModificationDate { get; set; }
        public Nullable<int> Audit_ModifiedBy { get; set; }
    
        public virtual Country Country { get; set; }
        public virtual Location Location { get; set; }
        public virtual ICollection<Rec_RecruitJob> Rec_RecruitJob { get; set; }
        public virtual City City { get; set; }
    }
}
