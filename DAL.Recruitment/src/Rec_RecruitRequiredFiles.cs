/*
 * Describes one file required during recruitment, with names, a description, a file name, a hiring
 * flag and audit fields. The creator and creation date are required, while the modifier and
 * modification date are nullable.
 */
namespace DAL.Recruitment
{
    using System;
    using System.Collections.Generic;
    
    public class Rec_RecruitRequiredFiles
    {
        /// <summary>
        /// Starts the hiring-file collection empty, so rows can be added at once.
        /// </summary>
        public Rec_RecruitRequiredFiles()
        {
            this.Rec_HirinigRequiredFiles = new HashSet<Rec_HirinigRequiredFiles>();
        }
    
        public int RecruitRequiredFileCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string Description { get; set; }
        public string FileName { get; set; }
        public bool IsForHirinig { get; set; }
        public int Audit_CreatedBy { get; set; }
        public System.DateTime Audit_CreationDate { get; set; }
        public Nullable<System.DateTime> Audit_ModificationDate { get; set; }
        public Nullable<int> Audit_ModifiedBy { get; set; }
    
        public virtual ICollection<Rec_HirinigRequiredFiles> Rec_HirinigRequiredFiles { get; set; }
    }
}
