/*
 * Pairs a candidate's name with the name of a recruitment job.
 */
namespace Models.Recruitment
{
    public class CandidateDataModel
    {
        public string RecruitJobName { get; set; }
        public string CandidateName { get; set; }
    }
}
