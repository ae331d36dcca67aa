/*
 * Reads and writes CategoryTask rows through one CommonEntities context that the repository
 * creates from the connection string and owns until Dispose, mapping entities to CategoryTaskModel
 * with AutoMapper. Every write calls SaveChanges at once and stores the count it returns in
 * OperationResult. Lookups by code use Single, so a missing or repeated code throws.
 */
using AutoMapper;
using BLL.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using Models.Base;
using DAL.Common;
using Models.Common;

namespace BLL.Common
{
	public class CategoryTaskRepository : BaseRepository, IRepository<CategoryTaskModel, int>, IDisposable
    {

        #region Props

        private bool _disposed;
        private readonly CommonEntities _dbContext;

        #endregion

        #region Constructors

        public CategoryTaskRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            _dbContext = new CommonEntities(connectionString);
        }
        
        #endregion

        #region Methods

        /// <summary>
        /// The context is disposed only on the explicit path; the flag is set either way, so later
        /// calls skip the release.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _dbContext.Dispose();
                }
            }
            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public List<CategoryTaskModel> GetAll()
		{
			return Mapper.Map<List<CategoryTask>, List<CategoryTaskModel>>(_dbContext.CategoryTask.ToList());
		}

		public CategoryTaskModel GetById(int id)
		{
			return Mapper.Map<CategoryTask, CategoryTaskModel>(_dbContext.CategoryTask.Single(p=> p.CategoryTaskCode ==id));
        }

        public int Add(CategoryTaskModel model)
        {
            var address = Mapper.Map<CategoryTaskModel, CategoryTask>(model);
            _dbContext.CategoryTask.Add(address);
            OperationResult = _dbContext.SaveChanges();    
            // The code is read after SaveChanges, so a key the store generated has already been
            // written back to the entity.
            return address.CategoryTaskCode;
        }

		public void Edit(CategoryTaskModel model)
		{
			var address = _dbContext.CategoryTask.Single(p => p.CategoryTaskCode == model.CategoryTaskCode);
			// SetValues copies each model property whose name matches an entity property onto the
			// tracked row, and change tracking then writes only the values that differ.
			_dbContext.Entry(address).CurrentValues.SetValues(model);           
			OperationResult = _dbContext.SaveChanges();
            // SaveChanges returns 0 when every value already matched; OperationResult is raised to
            // 1 so an edit that changed nothing still reads as done.
            if (OperationResult == 0)
            {
                OperationResult = 1;
            }
		}
		
		public void Delete(int id)
		{
            var address = _dbContext.CategoryTask.Single(p => p.CategoryTaskCode == id);
            _dbContext.CategoryTask.Remove(address);
            OperationResult = _dbContext.SaveChanges();
        }

        public List<CategoryTaskModel> GetCategoryTask()
        {
            // Only active categories are returned, projected in the query to four fields, so the
            // rest of each row is not loaded.
            return _dbContext.CategoryTask.Where(p=>p.IsActive).Select(s => new CategoryTaskModel
            {
                CategoryTaskCode = s.CategoryTaskCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
                SubmitBeforTaskDate = s.SubmitBeforTaskDate
            }).ToList();
        }

        public bool CheckIfUseInTask(int id)
        {
            return _dbContext.Tasks.Any(p=>p.CategoryTaskCode==id);
        }

        #endregion

    }
}
