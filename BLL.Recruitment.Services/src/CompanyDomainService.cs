/*
 * Exposes company domain records to the business layer. It passes every read straight to the
 * repository and handles writes in Save and Remove. Save picks between two write paths by checking
 * whether the model already carries a code. Each write records its outcome in OperationResult, so
 * callers read that property right after the write.
 */
using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public class CompanyDomainService : ICompanyDomainService
    {
        private readonly IRecruitmentUoW _unitOfWork;
        private readonly ICompanyDomainRepository _repository;

        /// <summary>
        /// Only Save and Remove set this. It holds the Commit result after an edit or removal, and
        /// the AddWithIdentity result after an insert. Read methods leave it unchanged, so it still
        /// shows the last write.
        /// </summary>
        public int OperationResult { get; set; }

        /// <summary>
        /// Passes the id straight to the repository and returns its answer unchanged.
        /// </summary>
        public bool IsCompanyDomainExistinJobs(int id)
        {
            return _repository.IsCompanyDomainExistinJobs(id);
        }
        public CompanyDomainService(IRecruitmentUoW unitOfWork, ICompanyDomainRepository repository)
        {
            _unitOfWork = unitOfWork;
            _repository = repository;
        }

        public CompanyDomainModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        public IEnumerable<CompanyDomainModel> GetAll(Languages languageId)
        {
            return _repository.GetAll(languageId);
        }

        public PagingResult<CompanyDomainModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return _repository.GetAll(languageId, pagingRequest);
        }

        public PagingResult<CompanyDomainModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel search)
        {
            return _repository.GetAll(languageId, pagingRequest, search);
        }

        /// <summary>
        /// A non-null CompanyDomainCode marks an existing row, which is edited and then committed.
        /// A null code takes the insert path. That path never calls Commit here, so OperationResult
        /// receives the return value of AddWithIdentity.
        /// </summary>
        public void Save(CompanyDomainModel entity)
        {
            if (entity.CompanyDomainCode != null)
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
        /// The repository removal and the Commit run in this order. OperationResult reflects only
        /// the Commit.
        /// </summary>
        public void Remove(int id)
        {
            _repository.Remove(id);
            OperationResult = _unitOfWork.Commit();
        }
    }
}
