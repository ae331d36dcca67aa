/*
 * Exposes company size bands to the business layer. Reads, including the overlap check
 * IsFromToExist and the detailed listing, go straight to the repository. Save chooses between
 * edit-and-commit and an identity insert depending on CompanySizeCode. Save and Remove record
 * their outcome in the shared OperationResult property.
 */
using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public class CompanySizeService : ICompanySizeService
    {
        private readonly IRecruitmentUoW _unitOfWork;
        private readonly ICompanySizeRepository _repository;

        /// <summary>
        /// Only Save and Remove write this. It holds the Commit result after an edit or removal,
        /// and the AddWithIdentity result after an insert.
        /// </summary>
        public int OperationResult { get; set; }

        /// <summary>
        /// The nullable companySizeCode is passed through as given, so a new band (null) and an
        /// existing one (e.g. 7) reach the repository in the same call shape.
        /// </summary>
        public bool IsFromToExist(int fromSize, int toSize, int? companySizeCode)
        {
            return _repository.IsFromToExist(fromSize, toSize, companySizeCode);
        }
        public IEnumerable<CompanySizeModel> GetAllDetial(Languages languageId)
        {
            return _repository.GetAllDetial(languageId);
        }
        public CompanySizeService(IRecruitmentUoW unitOfWork, ICompanySizeRepository repository)
        {
            _unitOfWork = unitOfWork;
            _repository = repository;
        }

        public CompanySizeModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        public IEnumerable<CompanySizeModel> GetAll(Languages languageId)
        {
            return _repository.GetAll(languageId);
        }

        public PagingResult<CompanySizeModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return _repository.GetAll(languageId, pagingRequest);
        }

        public PagingResult<CompanySizeModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel search)
        {
            return _repository.GetAll(languageId, pagingRequest, search);
        }

        /// <summary>
        /// A non-null CompanySizeCode means the band exists: it is edited and then committed. A
        /// null code goes to AddWithIdentity with no Commit in this method, and that call's return
        /// becomes OperationResult.
        /// </summary>
        public void Save(CompanySizeModel entity)
        {
            if (entity.CompanySizeCode != null)
            {
                _repository.Edit(entity);
                OperationResult = _unitOfWork.Commit();
            }
            else
            {
                OperationResult = _repository.AddWithIdentity(entity);
            }
        }

        /// <summary>
        /// Removal first, then Commit. OperationResult takes the Commit result.
        /// </summary>
        public void Remove(int id)
        {
            _repository.Remove(id);
            OperationResult = _unitOfWork.Commit();
        }
    }
}
