/*
 * Returns the recruitment lookup lists (question types, contact types, skill levels and personal
 * interview stages) straight from the repository. It holds no unit of work and no OperationResult,
 * because it only reads.
 */
using DAL.Recruitment.Repositories;
using Models.Recruitment;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public class RecruitmentLookupService : IRecruitmentLookupService
    {
        private readonly IRecruitmentLookupRepository _repository;
        public RecruitmentLookupService(IRecruitmentLookupRepository repository)
        {
            _repository = repository;
        }
        public IEnumerable<QuestionTypeModel> GetQuestionTypes()
        {
            return _repository.GetQuestionTypes();
        }

        public IEnumerable<ContactTypeModel> GetContactTypes()
        {
            return _repository.GetContactTypes();
        }
        public IEnumerable<SkillLevelModel> GetSkillLevels()
        {
            return _repository.GetSkillLevels();
        }

        public IEnumerable<PersonalInterviewStagesModel> GetPersonalInterviewStages()
        {
            return _repository.GetPersonalInterviewStages();
        }
    }
}
