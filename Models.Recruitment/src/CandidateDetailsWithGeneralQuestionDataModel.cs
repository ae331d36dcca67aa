/*
 * Bundles a RecruitEmployeeModel and a RecruitEmployeeExperianceModel so both can be passed as one
 * object.
 */
using Models.Base;
using Models.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    public class CandidateDetailsWithGeneralQuestionDataModel
    {
        public RecruitEmployeeExperianceModel EmployeeExperiance { get; set; }
        public RecruitEmployeeModel RecruitEmployee { get; set; }
    }
}
