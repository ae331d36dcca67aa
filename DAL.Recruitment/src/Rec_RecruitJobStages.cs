/*
 * Places one interview stage in a job posting's sequence, with StepNumber as its step and a string
 * naming the user responsible for that interview.
 */
namespace DAL.Recruitment
{
    public class Rec_RecruitJobStages
    {
        public int RecruitJobStageCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int PersonalInterviewStageCode { get; set; }
        public int StepNumber { get; set; }
        public string UserCodeResponsibleInterview { get; set; }
    
        public virtual Rec_RecruitJob Rec_RecruitJob { get; set; }
        public virtual Rec_PersonalInterviewStages Rec_PersonalInterviewStages { get; set; }
    }
}
