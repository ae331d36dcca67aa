/*
 * Reads job categories by language, whole or paged and quick-searched, and saves or removes them.
 * Reads pass straight to the repository. Writes store their outcome in OperationResult, which the
 * caller reads afterwards. Edits and removals are staged on the repository and then persisted by
 * Commit on the unit of work.
 */
using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    /// <summary>
    /// Service for job categories. The parameterless constructor creates one context shared by the
    /// unit of work and the repository.
    /// </summary>
    public class JobCategoryService : IRecruitmentServiceWithQuickSearch<JobCategoryModel>
    {
        private readonly IRecruitmentUoW _unitOfWork;
        private readonly IJobCategoryRepository _repository;
        /// <summary>
        /// Holds the outcome of the last Save or Remove. Each write overwrites it, so read it
        /// before the next write on the same instance. Remove sets -1 when deletion is refused.
        /// </summary>
        public int OperationResult { get; set; }
        public JobCategoryService(IRecruitmentUoW unitOfWork, IJobCategoryRepository repository)
        {
            _unitOfWork = unitOfWork;
            _repository = repository;
        }

        public JobCategoryService()
            : this(new RecruitmentEntities())
        {

        }

        private JobCategoryService(RecruitmentEntities context)
            : this(new RecruitmentUoW(context), new JobCategoryRepository(context))
        {
        }

        public JobCategoryModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        public IEnumerable<JobCategoryModel> GetAll(Languages languageId)
        {
            return _repository.GetAll(languageId);
        }
        public PagingResult<JobCategoryModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return _repository.GetAll(languageId, pagingRequest);
        }
        public PagingResult<JobCategoryModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel search)
        {
            return _repository.GetAll(languageId, pagingRequest, search);
        }

        /// <summary>
        /// A JobCategoryCode with a value marks an existing row: Edit stages the change and Commit
        /// supplies the result. A null code takes the add path, whose result comes from
        /// AddWithIdentity with no Commit here. A null entity throws before either path.
        /// </summary>
        public void Save(JobCategoryModel entity)
        {
            if (entity.JobCategoryCode.HasValue)
            {
                _repository.Edit(entity);
                OperationResult = _unitOfWork.Commit();
            }
            else
                OperationResult = _repository.AddWithIdentity(entity);
        }
        /// <summary>
        /// A category the repository reports as used in jobs is not deleted. OperationResult
        /// becomes -1 and neither Remove nor Commit runs.
        /// </summary>
        public void Remove(int id)
        {
            if (_repository.IsJobCategoryExistinJobs(id))
            {
                OperationResult = -1;
                return;

            }
            _repository.Remove(id);
            OperationResult = _unitOfWork.Commit();
        }
    }
}
