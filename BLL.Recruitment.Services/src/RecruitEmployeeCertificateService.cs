/*
 * Manages the certificates attached to a recruitment employee. Listing is filtered by employee
 * code through the repository. Save edits and commits when RecruitEmployeeCertificateCode is set,
 * and otherwise inserts through AddWithIdentity. The outcome of each write lands in
 * OperationResult.
 */
using Models.Base;
using Models.Recruitment;
using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public class RecruitEmployeeCertificateService : IRecruitEmployeeCertificateService
    {
        private readonly IRecruitmentUoW _unitOfWork;
        private readonly IRecruitEmployeeCertificateRepository _repository;

        public int OperationResult { get; set; }

        public RecruitEmployeeCertificateService(IRecruitmentUoW unitOfWork, IRecruitEmployeeCertificateRepository repository)
        {
            _unitOfWork = unitOfWork;
            _repository = repository;
        }

        /// <summary>
        /// Returns only the certificates of the given employeeCode, in the requested language.
        /// </summary>
        public IEnumerable<RecruitEmployeeCertificateModel> GetAll(Languages languageId, int employeeCode)
        {
            return _repository.GetAll(languageId, employeeCode);
        }

        public RecruitEmployeeCertificateModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        /// <summary>
        /// A null RecruitEmployeeCertificateCode means a new certificate. It is inserted by
        /// AddWithIdentity, whose return fills OperationResult, and no Commit is called. Any other
        /// value leads to Edit followed by Commit.
        /// </summary>
        public void Save(RecruitEmployeeCertificateModel entityModel)
        {
            if (entityModel.RecruitEmployeeCertificateCode != null)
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
        /// Commit must follow Remove here. OperationResult holds its result.
        /// </summary>
        public void Remove(int id)
        {
            _repository.Remove(id);
            OperationResult = _unitOfWork.Commit();
        }
    }
}
