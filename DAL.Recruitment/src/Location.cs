/*
 * Represents a company location with its address parts, managers, contact data and logo, and the
 * work sites under it. It also carries two references to other Location objects, so locations can
 * point at each other; the constructor sets up only the work-site collection.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public class Location
    {
        public Location()
        {
            this.Rec_WorkSite = new HashSet<Rec_WorkSite>();
        }

        /// <summary>
        /// LocationCode is a byte, so there are at most 256 distinct codes, 0 through 255.
        /// </summary>
        public byte LocationCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string ArabicCompanyAddress { get; set; }
        public string ArabicCompanyArea { get; set; }
        public string GMArabicName { get; set; }
        public string GMEnglishName { get; set; }
        public string CompanyName { get; set; }
        public string CompanyArabicName { get; set; }
        public Nullable<byte> MainLink { get; set; }
        public string Telephone { get; set; }
        public string Area { get; set; }
        public string Office { get; set; }
        public string HrManager { get; set; }
        public string LowStatus { get; set; }
        public string BuildingNumber { get; set; }
        public string StreetName { get; set; }
        public string Village { get; set; }
        public string Section { get; set; }
        public string City { get; set; }
        public string Insurnumber { get; set; }
        public Nullable<System.DateTime> MyDate { get; set; }
        public string AsBe { get; set; }
        public string Confess { get; set; }
        /// <summary>
        /// Closed and IsMain are nullable, so null is a third state besides true and false.
        /// </summary>
        public Nullable<bool> Closed { get; set; }
        public Nullable<bool> IsMain { get; set; }
        public Nullable<int> ManagerCode { get; set; }
        public string LocationLogo { get; set; }
        /// <summary>
        /// Location1 and Location2 are not set by the constructor and stay null until assigned.
        /// </summary>
        public virtual Location Location1 { get; set; }
        public virtual Location Location2 { get; set; }
        public virtual ICollection<Rec_WorkSite> Rec_WorkSite { get; set; }
    }
}
