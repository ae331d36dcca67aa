using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    /// <summary>
    /// Lookup service for job offer parameter groups. Remove checks job usage before deleting.
    /// </summary>
    public class JobOfferParameterGroupService: IRecruitmentServiceWithQuickSearch<JobOfferParameterGroupModel>
    {
        /// <summary>
        /// Unit of work.
        /// </summary>
        private readonly IRecruitmentUoW _unitOfWork;

        /// <summary>
        /// Job Offer Parameter Group Repository.
        /// </summary>
        private readonly IJobOfferParameterGroupRepository _repository;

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
        /// <param name="repository">Job Offer Parameter Group Repository.</param>
        public JobOfferParameterGroupService(IRecruitmentUoW unitOfWork,
                       IJobOfferParameterGroupRepository repository)
        {
            // The injected dependencies are stored unchanged.
            this._unitOfWork = unitOfWork;
            this._repository = repository;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public JobOfferParameterGroupService()
            : this(new RecruitmentEntities())
        { }

        /// <summary>
        /// Builds the unit of work and repository over one shared context.
        /// </summary>
        /// <param name="context">Shared recruitment context.</param>
        private JobOfferParameterGroupService(RecruitmentEntities context)
            : this(new RecruitmentUoW(context),
                   new JobOfferParameterGroupRepository(context))
        { }


        /// <summary>
        /// To retrieve job offer parameter group by its identifier (id).
        /// </summary>
        /// <param name="id">Identifier (id).</param>
        /// <param name="languageId">Language identifier.</param>
        /// <returns>Returns retrieved job offer parameter group.</returns>
        public JobOfferParameterGroupModel GetById(int id, Languages languageId)
        {
            return this._repository.GetById(id, languageId);
        }

        /// <summary>
        /// To retrieve job offer parameter group.
        /// </summary>
        /// <param name="languageId">Language identifier.</param>
        /// <returns>Returns list of job offer parameter group.</returns>
        public IEnumerable<JobOfferParameterGroupModel> GetAll(Languages languageId)
        {
            return this._repository.GetAll(languageId);
        }

        /// <summary>
        /// To retrieve job offer parameter group with paging.
        /// </summary>
        /// <param name="pagingRequest">Paging parameters.</param>
        /// <param name="languageId">language identifier for model configuration.</param>
        /// <returns>Returns job offer parameter group with paging.</returns>
        public PagingResult<JobOfferParameterGroupModel> GetAll(Languages languageId,
                                           PagingRequest pagingRequest)
        {
            // Paging is delegated to the repository.
            return this._repository.GetAll(languageId, pagingRequest);
        }

        /// <summary>
        /// To retrieve paged job offer parameter group with quick search.
        /// </summary>
        /// <param name="pagingRequest">Paging request details.</param>
        /// <param name="languageId">Language identifier.</param>
        /// <param name="search">Quick search details.</param>
        /// <returns>Returns paged job offer parameter group.</returns>
        public PagingResult<JobOfferParameterGroupModel> GetAll(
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
        /// <param name="entity">Job offer parameter group model.</param>
        public void Save(JobOfferParameterGroupModel entity)
        {
            // A code value means the group is edited and committed. A null code means it is added
            // through AddWithIdentity.
            if (entity.JobOfferParameterGroupCode.HasValue)
            {

                this._repository.Edit(entity);
                this.OperationResult = this._unitOfWork.Commit();
                
            }
            else
            {
                // The add path skips the unit of work. Its result comes straight from the
                // repository.
                this.OperationResult = this._repository.AddWithIdentity(entity);
                
            }
        }

        /// <summary>
        /// To remove job offer parameter group by its identifier (id).
        /// </summary>
        /// <param name="id">Identifier (id).</param>
        public void Remove(int id)
        {
            // The usage count decides whether removal goes ahead.
            var jobCount = this._repository.IsJobOfferParameterGroupExistInJobs(id);
            // A count below 1 ends the call early with that count as the result, and the group is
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
