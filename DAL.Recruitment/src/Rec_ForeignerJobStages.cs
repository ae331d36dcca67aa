/*
 * Places one personal interview stage at a step number in one foreigner user's path through one
 * recruit job; the interviewer field is a string, unlike the other integer codes.
 */
namespace DAL.Recruitment
{
    public class Rec_ForeignerJobStages
    {
        public int ForeignerJobStageCod { get; set; }
        public int RecruitJobCode { get; set; }
        public int ForeignerUserCode { get; set; }
        public int PersonalInterviewStageCode { get; set; }
        public int StepNumber { get; set; }
        public string UserCodeResponsibleInterview { get; set; }
        public virtual ForeignerUser ForeignerUser { get; set; }
        public virtual Rec_PersonalInterviewStages Rec_PersonalInterviewStages { get; set; }
        public virtual Rec_RecruitJob Rec_RecruitJob { get; set; }
    }
}
