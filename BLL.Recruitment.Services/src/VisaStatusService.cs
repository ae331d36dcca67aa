/*
 * Reads visa statuses by language, whole, paged or quick-searched, and saves or removes them.
 * Edits and removals are staged on the repository and persisted by Commit on the unit of work. New
 * rows go through AddWithIdentity, and each write's outcome lands in OperationResult.
 */
using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public class VisaStatusService : IRecruitmentServiceWithQuickSearch<VisaStatusModel>
    {
        private readonly IRecruitmentUoW _unitOfWork;
        private readonly IVisaStatusRepository _repository;
        public int OperationResult { get; set; }
        public VisaStatusService(IRecruitmentUoW unitOfWork, IVisaStatusRepository repository)
        {
            _unitOfWork = unitOfWork;
            _repository = repository;
        }

        public VisaStatusModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        public IEnumerable<VisaStatusModel> GetAll(Languages languageId)
        {
            return _repository.GetAll(languageId);
        }
        public PagingResult<VisaStatusModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return _repository.GetAll(languageId, pagingRequest);
        }
        public PagingResult<VisaStatusModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel search)
        {
            return _repository.GetAll(languageId, pagingRequest, search);
        }

        /// <summary>
        /// A VisaStatusCode with a value edits and commits. A null code adds through
        /// AddWithIdentity, whose result is stored without a Commit here.
        /// </summary>
        public void Save(VisaStatusModel entity)
        {
            if (entity.VisaStatusCode.HasValue)
            {
                _repository.Edit(entity);
                OperationResult = _unitOfWork.Commit();
            }
            else
                OperationResult = _repository.AddWithIdentity(entity);


        }

        /// <summary>
        /// Removes with no usage check before the repository call, unlike the category and
        /// reject-hiring services. The committed result goes to OperationResult.
        /// </summary>
        public void Remove(int id)
        {
            _repository.Remove(id);
            OperationResult = _unitOfWork.Commit();
        }
    }
}
