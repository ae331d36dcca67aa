/*
 * For one job posting, records whether one recruit column is online, and links the posting to that
 * column definition by code.
 */
namespace DAL.Recruitment
{
    public class Rec_RecruitJobOnlineColumn
    {
        public int RecruitJobOnlineColumnCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int RecruitColumnCode { get; set; }
        public bool IsOnline { get; set; }
    
        public virtual Rec_RecruitJob Rec_RecruitJob { get; set; }
        public virtual Rec_ShowOnlineRecruitColumn Rec_ShowOnlineRecruitColumn { get; set; }
    }
}
