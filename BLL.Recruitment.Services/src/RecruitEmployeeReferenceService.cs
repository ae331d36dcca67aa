/*
 * Manages the references recorded for recruitment employees. Lookups go to the repository by
 * reference id, by employee code, or as full lists with or without an employee filter. Save and
 * Remove follow the same write pattern as the other services here: edit-and-commit or identity
 * insert, with the outcome kept in OperationResult.
 */
using Models.Base;
using Models.Recruitment;
using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public class RecruitEmployeeReferenceService : IRecruitEmployeeReferenceService
    {
        private readonly IRecruitmentUoW _unitOfWork;
        private readonly IRecruitEmployeeReferenceRepository _repository;

        public int OperationResult { get; set; }

        /// <summary>
        /// Returns a single model for the employee code, not a list, so the repository decides
        /// which reference is returned when an employee has several.
        /// </summary>
        public RecruitEmployeeReferenceModel GetReferenceByEmployeeCode(int employeeCode)
        {
            return _repository.GetReferenceByEmployeeCode(employeeCode);
        }
        public RecruitEmployeeReferenceService(IRecruitmentUoW unitOfWork, IRecruitEmployeeReferenceRepository repository)
        {
            _unitOfWork = unitOfWork;
            _repository = repository;
        }

        public RecruitEmployeeReferenceModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        public IEnumerable<RecruitEmployeeReferenceModel> GetAll(Languages languageId)
        {
            return _repository.GetAll(languageId);
        }

        /// <summary>
        /// A non-null RecruitEmployeeReferenceCode takes the Edit-then-Commit path. A null code is
        /// inserted by AddWithIdentity, and its return value is stored as OperationResult without a
        /// Commit here.
        /// </summary>
        public void Save(RecruitEmployeeReferenceModel entityModel)
        {
            if (entityModel.RecruitEmployeeReferenceCode != null)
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
        /// Remove is followed by Commit. OperationResult holds the Commit result.
        /// </summary>
        public void Remove(int id)
        {
            _repository.Remove(id);
            OperationResult = _unitOfWork.Commit();
        }

        /// <summary>
        /// Unlike the single-argument GetAll above, this overload narrows the list to one
        /// employee's references.
        /// </summary>
        public IEnumerable<RecruitEmployeeReferenceModel> GetAll(Languages languageId, int employeeCode)
        {
            return _repository.GetAll(languageId, employeeCode);
        }
    }
}
