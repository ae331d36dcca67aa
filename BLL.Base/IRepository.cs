using System.Collections.Generic;

namespace BLL.Base
{
    /// <summary>
    /// The basic operations of a repository over one model keyed by TKey.
    /// </summary>
    public interface IRepository<TModel, TKey>
    {
        List<TModel> GetAll();

        TModel GetById(TKey id);

        /// <summary>
        /// Returns the key assigned to the new record.
        /// </summary>
        TKey Add(TModel model);

        void Edit(TModel model);

        void Delete(TKey id);
    }
}
