/*
 * Groups a list of job questions, a list of answers, and the candidate and job names into one
 * object.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;

namespace Models.Recruitment
{
    public  class CandidateQuestionAnswerModel
    {
        public IList<RecruitJobQuestionModel> ListRecruitJobQuestion { get; set; }
        public List<JobQuestionAnswerModel> ListRecruitJobAnswer { get; set; }
        public CandidateDataModel CandidateData { get; set; }
    }
}
