/*
 * Declares parameterless lookups, each returning one whole recruitment reference list with no
 * paging, filtering or language argument.
 */
using Models.Recruitment;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public interface IRecruitmentLookupService
    {
        IEnumerable<QuestionTypeModel> GetQuestionTypes();
        IEnumerable<ContactTypeModel> GetContactTypes();
        IEnumerable<SkillLevelModel> GetSkillLevels();

        IEnumerable<PersonalInterviewStagesModel> GetPersonalInterviewStages();
    }
}
