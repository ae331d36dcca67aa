/*
 * Attaches one job offer parameter to a job posting, with StepNumber giving that parameter an
 * integer step value within the posting.
 */
namespace DAL.Recruitment
{
    public class Rec_RecruitJobOfferParameter
    {
        public int RecruitJobOfferParameterCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int JobOfferParameterCode { get; set; }
        public int StepNumber { get; set; }
    
        public virtual Rec_RecruitJob Rec_RecruitJob { get; set; }
        public virtual Rec_JobOfferParameter Rec_JobOfferParameter { get; set; }
    }
}
