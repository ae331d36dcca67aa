using Models.Base;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    /// <summary>
    /// Define Recruitment Repository Methods.
    /// </summary>
    public interface IRecruitmentRepository<TEntity, in TK> where TEntity : class
    {
        /// <summary>
        /// Returns entity by id paramater.
        /// </summary>
        TEntity GetById(TK id, Languages languageId);

        /// <summary>
        /// Returns list of entities.
        /// </summary>
        IEnumerable<TEntity> GetAll(Languages languageId);

        /// <summary>
        /// Returns list of entities.
        /// </summary>
        PagingResult<TEntity> GetAll(Languages languageId, PagingRequest pagingRequest);

        /// <summary>
        /// Add new entity.
        /// </summary>
        void Add(TEntity entityModel);

        /// <summary>
        /// Add range of entities.
        /// </summary>
        void AddRange(IEnumerable<TEntity> entitiesModels);

        /// <summary>
        /// Edit entity.
        /// </summary>
        void Edit(TEntity entityModel);

        /// <summary>
        /// Remove entity from DB.
        /// </summary>
        void Remove(TK id);

        /// <summary>
        /// Remove range of entities.
        /// </summary>
        void RemoveRange(IEnumerable<TEntity> entitiesModels);
    }
}
