/*
 * Wraps a work-site repository and a recruitment unit of work for CRUD, location lookups and
 * paging. Save and Remove set OperationResult. Edits and removals only take effect at Commit,
 * while inserts go through AddWithIdentity, whose return value becomes the result. The public
 * parameterless constructor builds both dependencies on one RecruitmentEntities context.
 */
using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.ExtensionMethods;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;
using System.Linq;

namespace BLL.Recruitment.Services
{
    /// <summary>
    /// Implements IWorkSiteService with an int id and a nullable WorkSiteCode on the model.
    /// </summary>
    public class WorkSiteService : IWorkSiteService
    {

        /// <summary>
        /// Unit of work whose Commit result is stored in OperationResult after edits and removals.
        /// </summary>
        private readonly IRecruitmentUoW _unitOfWork;
        private readonly IWorkSiteRepository _repository;
        /// <summary>
        /// Holds the result of the last Save or Remove. Reads and paging leave it unchanged.
        /// </summary>
        public int OperationResult { get; set; }

        /// <summary>
        /// Injection constructor; each dependency is stored as given and is not checked for null.
        /// </summary>
        public WorkSiteService(IRecruitmentUoW unitOfWork, IWorkSiteRepository repository)
        {
            _unitOfWork = unitOfWork;
            _repository = repository;
        }

        /// <summary>
        /// This parameterless constructor builds one RecruitmentEntities instance, so the
        /// unit of work and the repository share one context.
        /// </summary>
        public WorkSiteService() : this(new RecruitmentEntities())
        { }

        /// <summary>
        /// Receives the single context from the parameterless constructor and hands that same
        /// instance to the unit of work and the repository, so Commit saves the repository's
        /// pending changes.
        /// </summary>
        private WorkSiteService(RecruitmentEntities context) : this(new RecruitmentUoW(context),
                                  new WorkSiteRepository(context))
        { }

        /// <summary>
        /// Chooses the path by WorkSiteCode: a non-null code means an existing row, so it is edited
        /// and then committed; a null code means a new row, inserted through AddWithIdentity with
        /// no Commit here.
        /// </summary>
        public void Save(WorkSiteModel entity)
        {
            if (entity.WorkSiteCode != null)
            {
                _repository.Edit(entity);
                OperationResult = _unitOfWork.Commit();
            }
            else
            {
                // OperationResult takes whatever AddWithIdentity returns, not a Commit result.
                OperationResult = _repository.AddWithIdentity(entity);
            }
        }

        public IEnumerable<WorkSiteModel> GetAll(Languages languageId)
        {
            return _repository.GetAll(languageId);
        }

        public WorkSiteModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        /// <summary>
        /// Remove only marks the row through the repository; the delete is persisted by the Commit
        /// on the next line.
        /// </summary>
        public void Remove(int id)
        {
            _repository.Remove(id);
            OperationResult = _unitOfWork.Commit();
        }

        public IEnumerable<WorkSiteModel> GetWorkSiteByLocation(int locationCode, Languages languageId)
        {

            return _repository.GetWorkSiteByLocation(locationCode, languageId);
        }

        /// <summary>
        /// Filters only when IsQuickSearch is true and SrchQuickSearch is not null or empty,
        /// keeping rows whose Arabic_Name or Name contains the text. For example, "Ri" keeps a site
        /// named "Riyadh". quickSearch itself must not be null, because its properties are read
        /// before the filter is built.
        /// </summary>
        public PagingResult<WorkSiteModel> GetWorkSiteByLocation(int locationCode, Languages languageId, PagingRequest pagingRequest, QuickSearchModel quickSearch)
        {
            return _repository.GetWorkSiteByLocationAsQueryable(locationCode, languageId).WhereIf(quickSearch.IsQuickSearch && !string.IsNullOrEmpty(quickSearch.SrchQuickSearch), (p => p.Arabic_Name.Contains(quickSearch.SrchQuickSearch) || p.Name.Contains(quickSearch.SrchQuickSearch))).ToPagingResult(pagingRequest);
        }

        /// <summary>
        /// Pages the sequence returned by GetAll(languageId). If that sequence is not already
        /// queryable, AsQueryable wraps it, so the paging runs over data that is already loaded.
        /// </summary>
        public PagingResult<WorkSiteModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return _repository.GetAll(languageId).AsQueryable().ToPagingResult(pagingRequest);
        }
    }

}
