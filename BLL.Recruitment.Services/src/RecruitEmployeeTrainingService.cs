/*
 * Manages the training entries of recruitment employees. Reads are passed to the repository, and
 * listing is filtered by employee code. Save edits and commits when RecruitEmployeeTrainingCode is
 * set, and otherwise inserts through AddWithIdentity. Each write's outcome is kept in
 * OperationResult.
 */
using Models.Base;
using Models.Recruitment;
using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public class RecruitEmployeeTrainingService : IRecruitEmployeeTrainingService
    {
        private readonly IRecruitmentUoW _unitOfWork;
        private readonly IRecruitEmployeeTrainingRepository _repository;

        public int OperationResult { get; set; }

        public RecruitEmployeeTrainingService(IRecruitmentUoW unitOfWork, IRecruitEmployeeTrainingRepository repository)
        {
            _unitOfWork = unitOfWork;
            _repository = repository;
        }

        /// <summary>
        /// Only the training entries of employeeCode are returned, in the requested language.
        /// </summary>
        public IEnumerable<RecruitEmployeeTrainingModel> GetAll(Languages languageId, int employeeCode)
        {
            return _repository.GetAll(languageId, employeeCode);
        }

        public RecruitEmployeeTrainingModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        /// <summary>
        /// A null RecruitEmployeeTrainingCode sends the model to AddWithIdentity, and that call's
        /// return fills OperationResult with no Commit. Any set code is edited and then committed.
        /// </summary>
        public void Save(RecruitEmployeeTrainingModel entityModel)
        {
            if (entityModel.RecruitEmployeeTrainingCode != null)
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
        /// Remove then Commit. OperationResult takes the Commit result.
        /// </summary>
        public void Remove(int id)
        {
            _repository.Remove(id);
            OperationResult = _unitOfWork.Commit();
        }
    }
}
