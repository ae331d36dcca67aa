/*
 * Extends the generic recruitment repository with int keys and adds a paged listing that also
 * takes a quick-search model alongside the paging request.
 */
using Models.Base;
using DALTATOArchitectureBase.Paging;

namespace DAL.Recruitment
{
    public interface IRecruitmentRepositoryWithQuickSearch<TEntity> : IRecruitmentRepository<TEntity, int> where TEntity : class
    {
        PagingResult<TEntity> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel quickSearch);
    }
}
