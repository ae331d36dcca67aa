/*
 * Links a job posting to one nationality. NationalityCode is a byte, so its values range from 0 to
 * 255.
 */
namespace DAL.Recruitment
{
    public class Rec_RecruitJobNationalities
    {
        public int RecruitJobNationalityCode { get; set; }
        public int RecruitJobCode { get; set; }
        public byte NationalityCode { get; set; }
    
        public virtual Nationality Nationality { get; set; }
        public virtual Rec_RecruitJob Rec_RecruitJob { get; set; }
    }
}
