using System.Collections.Generic;
using DALTATOArchitectureBase.Paging;
using Models.Base;

namespace DAL.Recruitment
{
    /// <summary>
    /// The operations the recruitment services call on a repository of a model keyed by an int
    /// code; writes are staged until the unit of work commits.
    /// </summary>
    public interface IRecruitmentRepository<TEntity> where TEntity : class
    {
        TEntity GetById(int id, Languages languageId);

        IEnumerable<TEntity> GetAll(Languages languageId);

        PagingResult<TEntity> GetAll(Languages languageId, PagingRequest pagingRequest);

        void Add(TEntity entityModel);

        void AddRange(IEnumerable<TEntity> entitiesModels);

        void Edit(TEntity entityModel);

        void Remove(int id);
    }
}
