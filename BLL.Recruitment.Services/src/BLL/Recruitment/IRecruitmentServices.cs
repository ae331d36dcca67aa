using Models.Base;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace BLL.Recruitment
{

    /// <summary>
    /// Service contract with an int key that adds a paged GetAll taking a quick-search model.
    /// </summary>
    public interface IRecruitmentServiceWithQuickSearch<TEntity>: IRecruitmentService<TEntity, int> where TEntity : class
    {
        /// <summary>
        /// Same as the paged GetAll, but it also takes quick-search input to filter the rows.
        /// </summary>
        PagingResult<TEntity> GetAll(Languages languageId, PagingRequest pagingRequest,QuickSearchModel search);
    }

    /// <summary>
    /// Base interface for all Project services
    /// </summary>
    public interface IRecruitmentService<TEntity, in TK> where TEntity : class
    {
        /// <summary>
        /// Gets the by identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        TEntity GetById(TK id, Languages languageId);
        /// <summary>
        /// Gets all.
        /// </summary>
        IEnumerable<TEntity> GetAll(Languages languageId);
        /// <summary>
        /// Returns one page of all entities in the given language, as the paging request sets.
        /// </summary>
        PagingResult<TEntity> GetAll(Languages languageId, PagingRequest pagingRequest);
        /// <summary>
        /// Saves the specified entity.
        /// </summary>
        /// <param name="entityModel">The entity.</param>
        void Save(TEntity entityModel);

        /// <summary>
        /// Removes the specified identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        void Remove(TK id);
        /// <summary>
        /// Holds the result of the last write made through Save or Remove.
        /// </summary>
        int OperationResult { get; set; }
    }
}
