/*
 * Represents a country and the sets of cities, work sites, recruit job country entries, recruit
 * employees and education records tied to it.
 */
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public class Country
    {
        public Country()
        {
            // City overrides no Equals, so this set compares by reference: two separate City
            // objects with the same CityCode both stay in Cities.
            Cities = new HashSet<City>();
            this.Rec_WorkSite = new HashSet<Rec_WorkSite>();
            this.Rec_RecruitJobCountry = new HashSet<Rec_RecruitJobCountry>();
            this.Rec_RecruitEmployee = new HashSet<Rec_RecruitEmployee>();
            this.Rec_RecruitEmployeeEducation = new HashSet<Rec_RecruitEmployeeEducation>();
        }

        public int CountryCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public virtual ICollection<City> Cities { get; set; }
        public virtual ICollection<Rec_WorkSite> Rec_WorkSite { get; set; }
        public virtual ICollection<Rec_RecruitJobCountry> Rec_RecruitJobCountry { get; set; }
        public virtual ICollection<Rec_RecruitEmployee> Rec_RecruitEmployee { get; set; }
        public virtual ICollection<Rec_RecruitEmployeeEducation> Rec_RecruitEmployeeEducation { get; set; }
    }
}
