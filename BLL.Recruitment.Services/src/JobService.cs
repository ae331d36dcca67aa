/*
 * Reads jobs by language, whole, paged, quick-searched, by category or not yet online, and edits
 * or removes them. Jobs are keyed by a string id. Writes are staged on the repository and
 * persisted by Commit on the unit of work, whose result is kept in OperationResult.
 */
using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public class JobService : IJobService
    {
        private readonly IRecruitmentUoW _unitOfWork;
        private readonly IJobRepository _repository;
        /// <summary>
        /// Overwritten by each Save and Remove with the Commit result.
        /// </summary>
        public int OperationResult { get; set; }
        public JobService(IRecruitmentUoW unitOfWork, IJobRepository repository)
        {
            _unitOfWork = unitOfWork;
            _repository = repository;
        }
        #region IRecruitmentService Members

        /// <summary>
        /// The key is a string, not an int as in the category and visa status services, and Remove
        /// takes the same kind of key.
        /// </summary>
        public JobModel GetById(string id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        public IEnumerable<JobModel> GetAll(Languages languageId)
        {
            return _repository.GetAll(languageId);
        }

        public PagingResult<JobModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel search)
        {
            return _repository.GetAll(languageId, pagingRequest, search);
        }

        /// <summary>
        /// Always takes the edit path: there is no add branch, so the model goes to Edit whatever
        /// its key holds, and Commit supplies OperationResult.
        /// </summary>
        public void Save(JobModel entity)
        {
            _repository.Edit(entity);
            OperationResult = _unitOfWork.Commit();

        }

        public PagingResult<JobModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return _repository.GetAll(languageId, pagingRequest);
        }

        public void Remove(string id)
        {
            _repository.Remove(id);
            OperationResult = _unitOfWork.Commit();
        }
        #endregion


        public IEnumerable<JobModel> GetJobsByCategory(int jobCategoryCode)
        {
            return _repository.GetJobsByCategory(jobCategoryCode);
        }

        public IEnumerable<JobModel> GetNotOnlineJobs(Languages languageId)
        {
            return _repository.GetNotOnlineJobs(languageId);
        }

        /// <summary>
        /// Filters the not-online jobs by both language and a recruit employee code, all inside the
        /// repository.
        /// </summary>
        public IEnumerable<JobModel> GetNotOnlineJobsByRecruitEmployee(Languages languageId, int recruitEmployeeCode)
        {
            return _repository.GetNotOnlineJobsByRecruitEmployee(languageId, recruitEmployeeCode);
        }
    }
}
