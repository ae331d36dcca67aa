/*
 * Represents a military status with names, audit stamps and a text serial, and the recruit
 * employees that carry it.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public class Military
    {
        public Military()
        {
            this.Rec_RecruitEmployee = new HashSet<Rec_RecruitEmployee>();
        }

        public byte MilitaryCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// CreatedBy and CreationDate are required values, so a new object holds 0 and
        /// DateTime.MinValue until they are set.
        /// </summary>
        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModificationDate { get; set; }
        public string Serial { get; set; }
        public virtual ICollection<Rec_RecruitEmployee> Rec_RecruitEmployee { get; set; }
    }
}
