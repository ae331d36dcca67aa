/*
 * Links one job posting to one country by their codes, with references to both records.
 */
namespace DAL.Recruitment
{
    public class Rec_RecruitJobCountry
    {
        public int RecruitJobCountryCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int CountryCode { get; set; }
    
        public virtual Country Country { get; set; }
        public virtual Rec_RecruitJob Rec_RecruitJob { get; set; }
    }
}
