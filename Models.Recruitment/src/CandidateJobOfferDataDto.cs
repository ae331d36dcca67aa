/*
 * Carries job and candidate names, the candidate's email and an integer MaxSerialNumber.
 */
namespace Models.Recruitment
{
    public class CandidateJobOfferDataDto
    {
        public string RecruitJobName { get; set; }
        public string CandidateName { get; set; }
        public string CandidateEmail { get; set; }
        public int MaxSerialNumber { get; set; }
    }
}
