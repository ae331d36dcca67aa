using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    /// <summary>
    /// Lookup service for job roles. Remove checks job usage before deleting.
    /// </summary>
    public class JobRoleService : IRecruitmentServiceWithQuickSearch<JobRoleModel>
    {
        /// <summary>
        /// Unit of work.
        /// </summary>
        private readonly IRecruitmentUoW _unitOfWork;

        /// <summary>
        /// Job Role Repository.
        /// </summary>
        private readonly IJobRoleRepository _repository;

        /// <summary>
        /// Operation result.
        /// </summary>
        /// <returns>
        /// Returns the operation result.
        /// - Greater than zero means success.
        /// - Zero means success but can not get the values after commit.
        /// - Less than zero means that the operation is failed.
        /// </returns>
        public int OperationResult { get; set; }

        /// <summary>
        /// Parameterized constructor.
        /// </summary>
        /// <param name="unitOfWork">Unit of work.</param>
        /// <param name="repository">Job Role Repository.</param>
        public JobRoleService(IRecruitmentUoW unitOfWork,
                       IJobRoleRepository repository)
        {
            // The injected dependencies are stored unchanged.
            this._unitOfWork = unitOfWork;
            this._repository = repository;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public JobRoleService()
            : this(new RecruitmentEntities())
        { }

        /// <summary>
        /// Builds the unit of work and repository over one shared context.
        /// </summary>
        /// <param name="context">Shared context.</param>
        private JobRoleService(RecruitmentEntities context)
            : this(new RecruitmentUoW(context),
                   new JobRoleRepository(context))
        { }


        /// <summary>
        /// To retrieve Job Role by its identifier (id).
        /// </summary>
        /// <param name="id">Identifier (id).</param>
        /// <param name="languageId">Language identifier.</param>
        /// <returns>Returns retrieved Job Role.</returns>
        public JobRoleModel GetById(int id, Languages languageId)
        {
            return this._repository.GetById(id, languageId);
        }

        /// <summary>
        /// To retrieve Job Role.
        /// </summary>
        /// <param name="languageId">Language identifier.</param>
        /// <returns>Returns list of Job Role.</returns>
        public IEnumerable<JobRoleModel> GetAll(Languages languageId)
        {
            return this._repository.GetAll(languageId);
        }

        /// <summary>
        /// To retrieve Job Role with paging.
        /// </summary>
        /// <param name="pagingRequest">Paging parameters.</param>
        /// <param name="languageId">language identifier for model configuration.</param>
        /// <returns>Returns Job Role with paging.</returns>
        public PagingResult<JobRoleModel> GetAll(Languages languageId,
                                           PagingRequest pagingRequest)
        {
            // Paging is delegated to the repository.
            return this._repository.GetAll(languageId, pagingRequest);
        }

        /// <summary>
        /// To retrieve paged Job Role with quick search.
        /// </summary>
        /// <param name="pagingRequest">Paging request details.</param>
        /// <param name="languageId">Language identifier.</param>
        /// <param name="search">Quick search details.</param>
        /// <returns>Returns paged Job Role.</returns>
        public PagingResult<JobRoleModel> GetAll(
                Languages languageId,
                PagingRequest pagingRequest,
                QuickSearchModel search)
        {
            // Quick search filtering and paging are both done by the repository.
            return this._repository.GetAll(languageId, pagingRequest, search);
        }

        /// <summary>
        /// To save.
        /// </summary>
        /// <param name="entity">Job role model.</param>
        public void Save(JobRoleModel entity)
        {
            // A code value means edit and commit. A null code means add through AddWithIdentity.
            if (entity.JobRoleCode.HasValue)
            {

                this._repository.Edit(entity);
                this.OperationResult = this._unitOfWork.Commit();
                
            }
            else
            {
                // The add path's result comes from the repository and does not go through the unit
                // of work.
                this.OperationResult = this._repository.AddWithIdentity(entity);
                
            }
        }

        /// <summary>
        /// To remove Job Role by its identifier (id).
        /// </summary>
        /// <param name="id">Identifier (id).</param>
        public void Remove(int id)
        {
            // The usage count decides whether removal goes ahead.
            var jobCount = this._repository.IsJobRoleExistInJobs(id);
            // A count below 1 ends the call early with that count as the result, and the role is
            // not removed.
            if (jobCount < 1)
            {
                this.OperationResult = jobCount;
                return;
            }

            // This is reached only when the count is at least 1.
            this._repository.Remove(id);
            this.OperationResult = this._unitOfWork.Commit();
        }
    }
}
