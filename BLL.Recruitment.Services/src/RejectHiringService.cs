/*
 * Reads reject-hiring entries by language, whole, paged or quick-searched, and saves or removes
 * them. Save edits and commits when RejectHiringCode has a value and otherwise adds through
 * AddWithIdentity. Remove first asks the repository for a usage result and deletes only when that
 * result allows. Every write leaves its outcome in OperationResult.
 */
using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public class RejectHiringService : IRecruitmentServiceWithQuickSearch<RejectHiringModel>
    {
        private readonly IRecruitmentUoW _unitOfWork;
        private readonly IRejectHiringRepository _repository;
        /// <summary>
        /// Holds the Commit or AddWithIdentity result, or the usage-check value when Remove is
        /// refused.
        /// </summary>
        public int OperationResult { get; set; }
        public RejectHiringService(IRecruitmentUoW unitOfWork, IRejectHiringRepository repository)
        {
            _unitOfWork = unitOfWork;
            _repository = repository;
        }

        public RejectHiringModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        public IEnumerable<RejectHiringModel> GetAll(Languages languageId)
        {
            return _repository.GetAll(languageId);
        }
        public PagingResult<RejectHiringModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return _repository.GetAll(languageId, pagingRequest);
        }
        public PagingResult<RejectHiringModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel search)
        {
            return _repository.GetAll(languageId, pagingRequest, search);
        }

        public void Save(RejectHiringModel entity)
        {
            if (entity.RejectHiringCode.HasValue)
            {
                _repository.Edit(entity);
                OperationResult = _unitOfWork.Commit();
            }
            else    
            OperationResult = _repository.AddWithIdentity(entity);
        }
        public void Remove(int id)
        {
            //Before Delete We Chech IF IS Used in Hiring Or Not 
            var BeforeDelete = _repository.IsRejectHiringExistInHirinigDetails(id);
            // The usage check returns a number. Any value below 1, such as 0 or -1, stops the
            // deletion and is copied to OperationResult for the caller. Only 1 or more lets Remove
            // and Commit run.
            if (BeforeDelete<1)
            {
                OperationResult=BeforeDelete;
                return;
            }
            // Removal is only staged here; the Commit on the next line persists it and supplies
            // OperationResult.
            _repository.Remove(id);
            OperationResult = _unitOfWork.Commit();
        }
    }
}
