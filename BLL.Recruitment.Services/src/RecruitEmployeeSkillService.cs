/*
 * Manages the skills listed for recruitment employees. Reads by id or by employee code go to the
 * repository. Save uses RecruitEmployeeSkillCode to choose between edit-with-commit and an
 * identity insert. Save and Remove store their outcome in OperationResult.
 */
using Models.Base;
using Models.Recruitment;
using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public class RecruitEmployeeSkillService : IRecruitEmployeeSkillService
    {
        private readonly IRecruitmentUoW _unitOfWork;
        private readonly IRecruitEmployeeSkillRepository _repository;

        public int OperationResult { get; set; }

        public RecruitEmployeeSkillService(IRecruitmentUoW unitOfWork, IRecruitEmployeeSkillRepository repository)
        {
            _unitOfWork = unitOfWork;
            _repository = repository;
        }

        public RecruitEmployeeSkillModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        /// <summary>
        /// A non-null RecruitEmployeeSkillCode means edit followed by Commit. A null code means
        /// AddWithIdentity, whose return becomes OperationResult without a Commit call here.
        /// </summary>
        public void Save(RecruitEmployeeSkillModel entityModel)
        {
            if (entityModel.RecruitEmployeeSkillCode != null)
            {
                _repository.Edit(entityModel);
                OperationResult = _unitOfWork.Commit();
            }
            else
            {
                OperationResult = _repository.AddWithIdentity(entityModel);
            }
        }

        /// <summary>
        /// The Commit after Remove supplies OperationResult.
        /// </summary>
        public void Remove(int id)
        {
            _repository.Remove(id);
            OperationResult = _unitOfWork.Commit();
        }

        /// <summary>
        /// Returns only the skills of the given employeeCode, in the requested language.
        /// </summary>
        public IEnumerable<RecruitEmployeeSkillModel> GetAll(Languages languageId, int employeeCode)
        {
            return _repository.GetAll(languageId, employeeCode);
        }
    }
}
