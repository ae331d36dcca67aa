/*
 * Represents a marital status with English and Arabic names, a text serial, a Closed flag and
 * audit stamps, and the recruit employees that have it. MaritalCode is a byte, so codes run 0
 * through 255.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public class MaritalStatu
    {
        public MaritalStatu()
        {
            this.Rec_RecruitEmployee = new HashSet<Rec_RecruitEmployee>();
        }

        public byte MaritalCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModificationDate { get; set; }
        public string Serial { get; set; }
        public Nullable<bool> Closed { get; set; }
        public virtual ICollection<Rec_RecruitEmployee> Rec_RecruitEmployee { get; set; }
    }
}
