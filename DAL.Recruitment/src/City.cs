/*
 * Represents a city that belongs to one country and is referenced by work sites and recruit
 * employees; the constructor starts both collections as empty sets so items can be added at once.
 */
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public class City
    {
        public City()
        {
            this.Rec_WorkSite = new HashSet<Rec_WorkSite>();
            this.Rec_RecruitEmployee = new HashSet<Rec_RecruitEmployee>();
        }

        public int CityCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int CountryCode { get; set; }
        public virtual Country Country { get; set; }
        public virtual ICollection<Rec_WorkSite> Rec_WorkSite { get; set; }
        public virtual ICollection<Rec_RecruitEmployee> Rec_RecruitEmployee { get; set; }
    }
}
