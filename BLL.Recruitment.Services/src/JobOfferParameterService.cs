/*
 * Reads job offer parameters by language, whole, paged, quick-searched, active only or by group,
 * and saves, removes and reorders them. Writes are staged on the repository and persisted by
 * Commit on the unit of work, except new rows, which go through AddWithIdentity. Every write
 * leaves its outcome in OperationResult. A failed validation on save also leaves its outcome
 * there.
 */
using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public class JobOfferParameterService : IJobOfferParameterService
    {
        private readonly IRecruitmentUoW _unitOfWork;
        private readonly IJobOfferParameterRepository _repository;
        /// <summary>
        /// Overwritten by Save, Remove and UpdateJobParameterSort. On a rejected Save it keeps the
        /// ValidateModel result rather than a commit result.
        /// </summary>
        public int OperationResult { get; set; }
        public JobOfferParameterService(IRecruitmentUoW unitOfWork, IJobOfferParameterRepository repository)
        {
            _unitOfWork = unitOfWork;
            _repository = repository;
        }

        public JobOfferParameterModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        public IEnumerable<JobOfferParameterModel> GetAll(Languages languageId)
        {
            return _repository.GetAll(languageId);
        }
        public PagingResult<JobOfferParameterModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return _repository.GetAll(languageId, pagingRequest);
        }
        public PagingResult<JobOfferParameterModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel search)
        {
            return _repository.GetAll(languageId, pagingRequest, search);
        }
        /// <summary>
        /// The code is forwarded to the repository's GetMaxOrderNo as given, and its value is
        /// returned unchanged.
        /// </summary>
        public int GetMaxTotalOrderNo(int JobofferParameterCode)
        {
            return _repository.GetMaxOrderNo(JobofferParameterCode);
        }
        /// <summary>
        /// ValidateModel decides whether the save goes ahead. Only a positive result continues;
        /// zero or a negative value stays in OperationResult and nothing is written. For example, a
        /// result of 0 skips both edit and add. Past validation, a code with a value edits and
        /// commits, and a null code adds through AddWithIdentity.
        /// </summary>
        public void Save(JobOfferParameterModel entity)
        {
            OperationResult = _repository.ValidateModel(entity);
            if (OperationResult > 0)
            {

                if (entity.JobOfferParameterCode.HasValue)
                {
                    _repository.Edit(entity);
                    OperationResult = _unitOfWork.Commit();
                }
                else
                    OperationResult = _repository.AddWithIdentity(entity);

            }       
        }

        /// <summary>
        /// Removes with no usage check, unlike the category and question template services. The
        /// committed result goes to OperationResult.
        /// </summary>
        public void Remove(int id)
        {
            _repository.Remove(id);
            OperationResult = _unitOfWork.Commit();
        }

        public List<JobOfferParameterModel> GetActiveJobOfferParameters(Languages currentLanguage)
        {
            return _repository.GetActiveJobOfferParameters(currentLanguage);
        }
        public List<JobOfferParameterModel> GetJobOfferParameterByGroup(int? GroupParameterCode)
        {
            return _repository.GetJobOfferParameterByGroup(GroupParameterCode);
        }
        /// <summary>
        /// The repository applies the new order for the whole list, with the given date and user
        /// code. One Commit then follows for the batch, so OperationResult reflects all items
        /// together rather than one per item.
        /// </summary>
        public void UpdateJobParameterSort(List<JobOfferParameterModel> lstJobOfferParameter, DateTime currentDate, int userCode)
        {
            _repository.UpdateJobParameterSort(lstJobOfferParameter,  currentDate, userCode);
            OperationResult = _unitOfWork.Commit();
        }

    }
}
