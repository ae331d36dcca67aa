/*
 * Represents a nationality with its own and its country's names, a type, a mapping code, a serial
 * and audit stamps, linked to recruit job nationality entries and to recruit employees; the
 * constructor starts both collections as empty sets.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public class Nationality
    {
        public Nationality()
        {
            this.Rec_RecruitJobNationalities = new HashSet<Rec_RecruitJobNationalities>();
            this.Rec_RecruitEmployee = new HashSet<Rec_RecruitEmployee>();
        }

        /// <summary>
        /// NationalityCode is a byte, giving 256 possible codes, 0 through 255.
        /// </summary>
        public byte NationalityCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string CountryName { get; set; }
        public string CountryArabic_Name { get; set; }
        public Nullable<int> NationalityType { get; set; }
        public Nullable<int> MappingCode { get; set; }
        public string Serial { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModificationDate { get; set; }
        public virtual ICollection<Rec_RecruitJobNationalities> Rec_RecruitJobNationalities { get; set; }
        public virtual ICollection<Rec_RecruitEmployee> Rec_RecruitEmployee { get; set; }
    }
}
