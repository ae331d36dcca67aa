/*
 * Defines one recruit column by code, with a name and an Arabic name. Each job posting's online
 * setting for this column is held in Rec_RecruitJobOnlineColumn rows.
 */
namespace DAL.Recruitment
{
    using System.Collections.Generic;
    
    public class Rec_ShowOnlineRecruitColumn
    {
        public Rec_ShowOnlineRecruitColumn()
        {
            this.Rec_RecruitJobOnlineColumn = new HashSet<Rec_RecruitJobOnlineColumn>();
        }
    
        public int RecruitColumnCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    
        public virtual ICollection<Rec_RecruitJobOnlineColumn> Rec_RecruitJobOnlineColumn { get; set; }
    }
}
