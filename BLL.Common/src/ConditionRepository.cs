/*
 * Manages Condition rows and their PositionConditions links to positions through one
 * CommonEntities Entity Framework context that the constructor opens and Dispose releases. Read
 * methods mostly project rows straight into ConditionModel or PositionConditionModel inside the
 * query, picking the category name from LanguageId. GetById, Add and the insert path of
 * SavePositionCondition use AutoMapper instead. Add, Edit, Delete and SavePositionCondition store
 * their outcome in the inherited OperationResult. SavePositionCondition builds on
 * GetConditionCategoryForPosition and a separate ConditionCategoryRepository to find links that
 * must be removed.
 */
using AutoMapper;
using DAL.Common;
using Models.Base;
using Models.Common;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace BLL.Common
{
    public class ConditionRepository : BLL.Base.BaseRepository, BLL.Base.IRepository<ConditionModel, int>, IDisposable
    {
        private bool disposed;
        /// <summary>
        /// Every method shares this context, so entities it tracks, including ones changed but not
        /// saved, carry over between calls on the same instance.
        /// </summary>
        private readonly CommonEntities dbContext;

        #region ------------ Constructor ------------
        public ConditionRepository(string connectionString, Languages language) : base(connectionString, language)
        {
            // The context gets the same connection string that is passed to the base class.
            dbContext = new CommonEntities(connectionString);
        }

        #endregion ------------ Constructor ------------

        #region -------- Dispose------------

        /// <summary>
        /// When disposing is false the context is left alone. The disposed flag turns any later
        /// call into a no-op.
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

        #endregion  -------- Dispose ------------

        #region -------- Methods ------------
        /// <summary>
        /// method to get all Condition 
        /// </summary>
        /// <returns>List of ConditionModel</returns>
        public List<ConditionModel> GetAll()
        {
            // Goes through the filtered overload. The new search model applies no category filter
            // as long as its SrchConditionCode has no value.
            return GetAll(new Models.Common.CommonQuickSearchModel());
        }

        public List<ConditionModel> GetAll(Models.Common.CommonQuickSearchModel quickSearch)
        {

            // SrchConditionCode is compared with the category code, so a value such as 3 returns
            // only conditions whose ConditioncategoryCode is 3. LanguageId is read when the query
            // is translated, so Arabic yields the Arabic category name and every other language
            // yields Name.
            return dbContext.Conditions.Where(p => (quickSearch.SrchConditionCode.HasValue == false || p.ConditioncategoryCode == quickSearch.SrchConditionCode)).Select(s => new ConditionModel
            {
                ConditionCode = s.ConditionCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
                ConditionCategoryName = LanguageId == Languages.Arabic ? s.ConditionCategory.Arabic_Name : s.ConditionCategory.Name

            }).ToList();
        }

        /// <summary>
        /// method to get all Condition grid quick search  Data
        /// </summary>
        /// <returns>PagingResult of ConditionModel</returns>
        public PagingResult<ConditionModel> GetConditionQuickSearch(CommonQuickSearchModel QuickSearch, PagingRequest pagingRequest)
        {

            // Filtering and projection stay in one query, and ToPagingResult then applies the
            // paging request to that result.
            return GetConditionQueryable(QuickSearch).Select(s => new ConditionModel
            {
                ConditionCode = s.ConditionCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
                ConditionCategoryName = LanguageId == Languages.Arabic ? s.ConditionCategory.Arabic_Name : s.ConditionCategory.Name

            }).ToPagingResult(pagingRequest, 0);
        }

        /// <summary>
        /// There are three outcomes. When it is not a quick search, the optional category filter
        /// applies. A quick search with text applies the text match. A quick search with null or
        /// empty text returns every condition unfiltered.
        /// </summary>
        private IQueryable<DAL.Common.Condition> GetConditionQueryable(Models.Common.CommonQuickSearchModel quickSearch)
        {
            IQueryable<DAL.Common.Condition> lstContent = dbContext.Conditions.AsQueryable();
            if (!quickSearch.IsQuickSearch)
            {
                lstContent = lstContent.Where(p => (quickSearch.SrchConditionCode == null || p.ConditioncategoryCode == quickSearch.SrchConditionCode));
            }

            else if (quickSearch.IsQuickSearch && !string.IsNullOrEmpty(quickSearch.SrchQuickSearch))
            {
                lstContent = ApplayQuickSearch(quickSearch, lstContent);
            }
            return lstContent;
        }
        private IQueryable<DAL.Common.Condition> ApplayQuickSearch(CommonQuickSearchModel search, IQueryable<DAL.Common.Condition> lstCondition)
        {



            // A row matches when the text occurs in either of its own names or in either name of
            // its category. Contains becomes a SQL LIKE, so case sensitivity follows the database
            // collation.
            lstCondition = lstCondition.Where(p => p.Arabic_Name.Contains(search.SrchQuickSearch) ||
                                                   p.Name.Contains(search.SrchQuickSearch) ||
                                                   p.ConditionCategory.Arabic_Name.Contains(search.SrchQuickSearch) ||
                                                   p.ConditionCategory.Name.Contains(search.SrchQuickSearch));
            return lstCondition;
        }


        /// <summary>
        /// method to get Condition by ID 
        /// </summary>
        /// <returns>ConditionModel</returns>
        public ConditionModel GetById(int id)
        {
            // Single throws InvalidOperationException when no condition has this code.
            return Mapper.Map<DAL.Common.Condition, ConditionModel>(dbContext.Conditions.Single(p => p.ConditionCode == id));
        }

        /// <summary>
        /// method to Add Condition 
        /// </summary>
        /// <param name="model">ConditionModel</param>
        /// <returns>int Result</returns>
        public int Add(ConditionModel model)
        {
            var conditionModel = Mapper.Map<ConditionModel, DAL.Common.Condition>(model);
            dbContext.Conditions.Add(conditionModel);
            OperationResult = dbContext.SaveChanges();
            // The key is read after SaveChanges so that a store-generated ConditionCode has been
            // filled in on the entity.
            return conditionModel.ConditionCode;
        }

        /// <summary>
        /// method to edit Condition
        /// </summary>
        /// <param name="model">ConditionModel</param>
        public void Edit(ConditionModel model)
        {
            var modelView = dbContext.Conditions.Single(p => p.ConditionCode == model.ConditionCode);
            // SetValues copies every model property whose name matches an entity property onto the
            // tracked row. Only values that differ are written.
            dbContext.Entry(modelView).CurrentValues.SetValues(model);
            OperationResult = dbContext.SaveChanges();
            // SaveChanges returns 0 when nothing changed, so an edit that changes nothing still
            // reports 1.
            if (OperationResult == 0)
            {
                OperationResult = 1;
            }
        }

        /// <summary>
        /// method to delete Condition
        /// </summary>
        /// <param name="id">int Condition Id</param>
        public void Delete(int id)
        {
            var conditionModel = dbContext.Conditions.Single(p => p.ConditionCode == id);
            // Query().Count() counts the linked PositionConditions in the database without loading
            // them. If there is at least one, the delete is refused and OperationResult is set to
            // -1.
            if (dbContext.Entry(conditionModel).Collection(b => b.PositionConditions).Query().Count() > 0)
            {

                // Handling Parent Child Record
                OperationResult = -1;
                return;
            }

            dbContext.Conditions.Remove(conditionModel);
            OperationResult = dbContext.SaveChanges();
        }

        /// <summary>
        /// Unlike GetAll, this returns the category code instead of a category name and applies no
        /// filter.
        /// </summary>
        public List<ConditionModel> GetConditions()
        {
            return dbContext.Conditions.Select(s => new ConditionModel
            {
                ConditionCode = s.ConditionCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
                ConditioncategoryCode = s.ConditioncategoryCode
            }).ToList();
        }

        public List<PositionConditionModel> GetPositionConditionToJob(string positionCode)
        {var result1 = dbContext.Conditions.Include(p => p.ConditionCategory).Include(p => p.PositionConditions).ToList();
                var existPositionCondition = dbContext.PositionConditions.Where(p => p.PositionCode == positionCode).ToList();

            

            // Each condition looks up its link for positionCode. With a link whose
            // PositionConditionCode is 12, it gets code 12 and IsSelected true. Without a link it
            // gets code 0, IsMandatory false and IsSelected false. Only English selects Name, and
            // every other language gets the Arabic names. The stable descending sort puts selected
            // conditions first and keeps the load order within each group.
            return result1.Select(x => new PositionConditionModel()
                {
                    PositionConditionCode = x.PositionConditions?.FirstOrDefault(p=>p.PositionCode==positionCode)?.PositionConditionCode ?? 0,
                    ConditionCode = x.ConditionCode,
                    PositionCode = positionCode,
                    IsMandatory = x.PositionConditions?.FirstOrDefault(p=>p.PositionCode==positionCode)?.IsMandatory ?? false,
                    ConditionName = LanguageId == Languages.English ? x.Name : x.Arabic_Name,
                    IsSelected = (x.PositionConditions?.FirstOrDefault(p=>p.PositionCode==positionCode)?.PositionConditionCode ?? 0) > 0,
                    ConditioncategoryCode = x.ConditioncategoryCode,
                    ConditioncategoryName = LanguageId == Languages.English ? x.ConditionCategory.Name : x.ConditionCategory.Arabic_Name
            }).OrderByDescending(o => o.IsSelected).ToList();



        }

            /// <summary>
            /// Limited to the given category codes, and the result is built in the database as a
            /// union of two sets. The first set is the position's existing links, each with
            /// IsSelected true. The second set is every other condition in those categories, with
            /// code 0 and IsSelected false. An empty category list gives an empty result.
            /// </summary>
            public List<PositionConditionModel> GetPositionConditionToJob(string positionCode, List<int> conditionCategoryIdz)
            {

                // The condition codes already linked to positionCode are loaded first. The second
                // query then receives them as a list to exclude.
                var positionConditionality = dbContext.PositionConditions.Include(p => p.Condition).Where(p=>p.PositionCode==positionCode).Select(s=>s.ConditionCode).ToList();
                return dbContext.PositionConditions.Where(p=>p.PositionCode==positionCode && conditionCategoryIdz.Contains(p.Condition.ConditioncategoryCode)).Select(x => new PositionConditionModel()
                {
                        PositionConditionCode = x.PositionConditionCode,
                        ConditionCode = x.ConditionCode,
                        PositionCode = positionCode,
                        IsMandatory = x.IsMandatory,
                        ConditionName = LanguageId == Languages.English ? x.Condition.Name : x.Condition.Arabic_Name,
                        IsSelected = true,
                        ConditioncategoryCode = x.Condition.ConditioncategoryCode,
                        ConditioncategoryName = LanguageId == Languages.English ? x.Condition.ConditionCategory.Name : x.Condition.ConditionCategory.Arabic_Name
                    }
                ).Union(dbContext.Conditions.Where(w=>!positionConditionality.Contains(w.ConditionCode) && conditionCategoryIdz.Contains(w.ConditioncategoryCode))
                    .Select(p => new PositionConditionModel()
                    {
                        PositionConditionCode = 0,
                        ConditionCode = p.ConditionCode,
                        PositionCode = positionCode,
                        IsMandatory = false,
                        ConditionName = LanguageId == Languages.English ? p.Name : p.Arabic_Name,
                        IsSelected = false,
                        ConditioncategoryCode = p.ConditioncategoryCode,
                        ConditioncategoryName = LanguageId == Languages.English ? p.ConditionCategory.Name : p.ConditionCategory.Arabic_Name
                    })).OrderByDescending(o=>o.IsSelected).ToList();
            }

            /// <summary>
            /// Returns the ConditionCode of each link the position has, one entry per link.
            /// </summary>
            public List<int> GetConditionCategoryForPosition(string positionCode)
            {
                return (dbContext.PositionConditions.Where(p => p.PositionCode == positionCode).Select(s=>s.ConditionCode)).ToList();
            }
        /// <summary>
        /// Reads the position from the first element, so an empty list throws
        /// ArgumentOutOfRangeException. Every item is then treated as belonging to that position.
        /// Selected items are inserted or updated, and unselected items are removed. Existing links
        /// whose category is absent from the submitted list are removed as well. The method returns
        /// true when at least one removal threw.
        /// </summary>
        public bool SavePositionCondition(List<PositionConditionModel> lstPositionConditionModels)
        {
            var positionCode = lstPositionConditionModels[0].PositionCode;
            var existPositionCondition = lstPositionConditionModels.Where(p => p.IsSelected).ToList();
            var notExistPositionCondition = lstPositionConditionModels.Where(p => !p.IsSelected).ToList();
            bool isDeleted = false;
            // The position's linked condition codes are passed to GetByConditionCategoryIdz on a
            // ConditionCategoryRepository that has its own context.
            var conditionCategoryIds = GetConditionCategoryForPosition(positionCode);
            var conditionCategoryRepository=new ConditionCategoryRepository(ConnectionString,LanguageId);

            var conditionCategoryList=conditionCategoryRepository.GetByConditionCategoryIdz(conditionCategoryIds);
            var existAllConditionCategoryIds =
                lstPositionConditionModels.Select(p => p.ConditioncategoryCode).Distinct().ToList();

            // These are the categories that repository returned but the submitted list does not
            // mention. A null category code counts as 0.
            var NotExistConditionCategoryIds =
                conditionCategoryList.Where(p => !existAllConditionCategoryIds.Contains(p.ConditioncategoryCode.GetValueOrDefault())).Select(p=>p.ConditioncategoryCode.GetValueOrDefault()).ToList();

            if (NotExistConditionCategoryIds.Count > 0)
            {
                // These links are added to the removal list. Only their PositionCode and
                // ConditionCode matter, because those are all the removal loop uses.
                var positionConditionListByConditionCategory = dbContext.PositionConditions.Where(p =>
                    p.PositionCode == positionCode && NotExistConditionCategoryIds.Contains(p.Condition.ConditioncategoryCode)).Select(x=>new PositionConditionModel()
                    {
                        PositionConditionCode = x.PositionConditionCode,
                        ConditionCode = x.ConditionCode,
                        PositionCode = positionCode,
                        IsMandatory = x.IsMandatory,
                        ConditionName = LanguageId == Languages.English ? x.Condition.Name : x.Condition.Arabic_Name,
                        IsSelected = false
                    }).ToList();
                notExistPositionCondition.AddRange(positionConditionListByConditionCategory);
            }


            foreach (var item in existPositionCondition)
            {
                // A link that already exists for this position and condition is updated in place.
                // Otherwise a new entity is mapped and added.
                if (dbContext.PositionConditions.Any(p => p.PositionCode == item.PositionCode && p.ConditionCode== item.ConditionCode))
                {
                    var existPosition =
                        dbContext.PositionConditions.Single(p => p.PositionCode == item.PositionCode && p.ConditionCode == item.ConditionCode);
                    dbContext.Entry(existPosition).CurrentValues.SetValues(item);
                    continue;
                }
                var positionModel = Mapper.Map<PositionConditionModel, DAL.Common.PositionCondition>(item);
                dbContext.PositionConditions.Add(positionModel);

            }
            // Inserts and updates are committed together before any removal. A later failed delete
            // cannot undo them, and OperationResult reflects only this save, with 0 reported as 1.
            OperationResult = dbContext.SaveChanges();
            if (OperationResult == 0)
            {
                OperationResult = 1;
            }
            // Items with no stored link are skipped, so unselected conditions that were never
            // linked cost only the Any query.
            foreach (var item in notExistPositionCondition)
            {
                if (dbContext.PositionConditions.Any(p => p.PositionCode == item.PositionCode && p.ConditionCode == item.ConditionCode))
                {
                    var existCondition =
                        dbContext.PositionConditions.Single(p => p.PositionCode == item.PositionCode && p.ConditionCode == item.ConditionCode);

                    dbContext.PositionConditions.Remove(existCondition);
                    // Each delete is saved on its own, so one blocked row does not stop the rest.
                    // A removed entity whose delete fails is detached, so later SaveChanges calls on
                    // this context do not try it again.
                    try
                    {
                        dbContext.SaveChanges();
                    }
                    catch (Exception)
                    {
                        dbContext.Entry(existCondition).State = System.Data.Entity.EntityState.Detached;
                        // A failed delete leaves OperationResult unchanged and is reported only
                        // through the return value.
                        isDeleted = true;
                    }
                }
            }
            return isDeleted;
        }

        #endregion -------- Methods ------------
    }

}
