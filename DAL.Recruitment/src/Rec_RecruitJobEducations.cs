/*
 * Links a job posting to one education status by code; the reference to that status is named
 * EducationStatu.
 */
namespace DAL.Recruitment
{
    public class Rec_RecruitJobEducations
    {
        public int RecruitJobEducationCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int EducationStatusCode { get; set; }
    
        public virtual EducationStatus EducationStatu { get; set; }
        public virtual Rec_RecruitJob Rec_RecruitJob { get; set; }
    }
}
