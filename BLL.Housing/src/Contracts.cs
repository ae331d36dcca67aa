/*
 * Generic contracts for the housing layer: a repository with language-aware reads and add, edit
 * and remove writes, a service that folds adding and editing into Save and reports the outcome
 * through OperationResult, and a unit of work whose Commit returns an int.
 */
using System.Collections.Generic;
using Models.Base;
using Models.Housing;

namespace BLL.Housing
{
    public interface IHousingRepository<TEntity, in TK> where TEntity : class
    {
        TEntity GetById(TK id, Languages languageId);
        IEnumerable<TEntity> GetAll(Languages languageId);

        void Add(TEntity entityModel);

        void AddRange(IEnumerable<TEntity> entitiesModels);

        void Edit(TEntity entityModel);

        /// <summary>
        /// Removal by key takes only the id, while RemoveRange takes whole entity models.
        /// </summary>
        void Remove(TK id);

        void RemoveRange(IEnumerable<TEntity> entitiesModels);
    }

    public interface IHousingService<TEntity, in TK> where TEntity : class
    {
        TEntity GetById(TK id, Languages languageId);
        IEnumerable<TEntity> GetAll(Languages languageId);

        void Save(TEntity entityModel);

        void Remove(TK id);

        int OperationResult { get; set; }
    }

    public interface IHousingUoW
    {
        int Commit();
    }
}
