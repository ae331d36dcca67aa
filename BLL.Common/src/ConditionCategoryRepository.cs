/*
 * Serves ConditionCategory rows from a CommonEntities context that the repository owns until
 * Dispose, using AutoMapper for full models and in-query projections for short lists. The paged
 * GetAll builds one IQueryable, narrows it with the quick-search filter when asked, and hands it
 * to ToPagingResult, so filtering and paging are composed before the query runs.
 * GetByConditionCategoryIdz goes from condition codes to their categories through the Conditions
 * table. Writes store the SaveChanges count in OperationResult.
 */
using AutoMapper;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.Common
{
    public class ConditionCategoryRepository : BaseRepository, IRepository<ConditionCategoryModel, int>, IDisposable
    {

        #region Props

        private bool disposed;
        private readonly CommonEntities dbContext;

        #endregion

        #region Constructors

        public ConditionCategoryRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            dbContext = new CommonEntities(connectionString);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Releases the context only when called from Dispose(); the flag is set either way.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    dbContext.Dispose();
                }
            }
            disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public List<ConditionCategoryModel> GetAll()
        {
            return Mapper.Map<List<ConditionCategory>, List<ConditionCategoryModel>>(dbContext.ConditionCategories.ToList());
        }

        public PagingResult<ConditionCategoryModel> GetAll(QuickSearchModel quickSearch, PagingRequest pagingRequest)
        {
            var lstConditionCategory = dbContext.ConditionCategories.AsQueryable();
            // The search is skipped when the flag is off or the text is null or empty, so paging
            // then covers every category.
            if (quickSearch.IsQuickSearch && !string.IsNullOrEmpty(quickSearch.SrchQuickSearch))
            {
                lstConditionCategory = ApplayQuickSearch(quickSearch, lstConditionCategory);
            }
            return Mapper.Map<PagingResult<ConditionCategory>, PagingResult<ConditionCategoryModel>>(lstConditionCategory.ToPagingResult(pagingRequest));
        }
        /// <summary>
        /// A row matches when either its Arabic or its English name contains the text; the filter
        /// stays on the IQueryable so it runs in the database together with the paging.
        /// </summary>
        private IQueryable<ConditionCategory> ApplayQuickSearch(QuickSearchModel search, IQueryable<ConditionCategory> lstConditionCategory)
        {
            lstConditionCategory = lstConditionCategory.Where(p => p.Arabic_Name.Contains(search.SrchQuickSearch) ||
                                               p.Name.Contains(search.SrchQuickSearch));
            return lstConditionCategory;
        }
        public ConditionCategoryModel GetById(int id)
        {
            return Mapper.Map<ConditionCategory, ConditionCategoryModel>(dbContext.ConditionCategories.Single(p => p.ConditioncategoryCode == id));
        }

        public int Add(ConditionCategoryModel model)
        {
            var conditionCategory = Mapper.Map<ConditionCategoryModel, ConditionCategory>(model);
            dbContext.ConditionCategories.Add(conditionCategory);
            OperationResult = dbContext.SaveChanges();
            // Read after SaveChanges so a store-generated key is already on the entity.
            return conditionCategory.ConditioncategoryCode;
        }

        public void Edit(ConditionCategoryModel model)
        {
            var conditionCategory = dbContext.ConditionCategories.Single(p => p.ConditioncategoryCode == model.ConditioncategoryCode);
            dbContext.Entry(conditionCategory).CurrentValues.SetValues(model);
            OperationResult = dbContext.SaveChanges();
            // An edit that changed nothing saves 0 rows; OperationResult is set to 1 so it still
            // counts as done.
            if (OperationResult == 0)
            {
                OperationResult = 1;
            }
        }

        public void Delete(int id)
        {
            var conditionCategory = dbContext.ConditionCategories.Single(p => p.ConditioncategoryCode == id);
            dbContext.ConditionCategories.Remove(conditionCategory);
            OperationResult = dbContext.SaveChanges();
        }

        public List<ConditionCategoryModel> GetConditionsCategorys()
        {
            // Unlike the first GetAll, this returns every category with only its code and both
            // names.
            return dbContext.ConditionCategories.Select(s => new ConditionCategoryModel
            {
                ConditioncategoryCode = s.ConditioncategoryCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        public List<ConditionCategoryModel> GetByConditionCategoryIdz(List<int> conditionCodes)
        {
            // ToList runs the first query, and Distinct then drops repeats in memory. For
            // conditions 5 and 7, both in category 2, this gives {2}, and the second query returns
            // that one category. An empty list, or codes with no matching condition, yields an
            // empty result.
            var conditionCategoryCodes = dbContext.Conditions.Where(p => conditionCodes.Contains(p.ConditionCode))
                .Select(p => p.ConditioncategoryCode).ToList().Distinct();

            return dbContext.ConditionCategories.Where(p => conditionCategoryCodes.Contains(p.ConditioncategoryCode)).Select(s => new ConditionCategoryModel
            {
                ConditioncategoryCode = s.ConditioncategoryCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        #endregion

    }
}
