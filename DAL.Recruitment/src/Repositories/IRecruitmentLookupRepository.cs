/*
 * Declares four parameterless lookup reads, each returning a sequence of one recruitment lookup
 * model type. None takes a Languages value.
 */
using Models.Recruitment;
using System.Collections.Generic;

namespace DAL.Recruitment.Repositories
{
    public interface IRecruitmentLookupRepository
    {
        IEnumerable<QuestionTypeModel> GetQuestionTypes();
        IEnumerable<ContactTypeModel> GetContactTypes();
        IEnumerable<SkillLevelModel> GetSkillLevels();
        IEnumerable<PersonalInterviewStagesModel> GetPersonalInterviewStages();
    }
}
