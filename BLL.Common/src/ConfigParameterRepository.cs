/*
 * Reads and writes configuration parameters, their categories and lookup values through one
 * CommonEntities context, which the repository creates from the connection string and owns until
 * Dispose. Query methods either load entities and map them to model types with AutoMapper, or
 * project rows straight into models inside the query. Save, Add, Edit and Delete change entities
 * and then call SaveChanges once, storing its row count in the inherited OperationResult. Every
 * method shares the same context, so it must not be used after Dispose.
 */
#region

using AutoMapper;
using System;
using System.Collections.Generic;
using System.Linq;
using BLL.Base;
using DAL.Common;
using Models.Common;
using Models.Base;

#endregion

namespace BLL.Common
{
    public class ConfigParameterRepository : BaseRepository, IDisposable
    {
        #region Variables

        private bool _disposed;

        /// <summary>
        /// Created in the constructor and released only through Dispose(true); every query and
        /// write below goes through this one instance.
        /// </summary>
        private readonly CommonEntities _dbContext;

        #endregion

        #region constructor

        public ConfigParameterRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            _dbContext = new CommonEntities(connectionString);
        }

        #endregion

        #region IDispose

        /// <summary>
        /// The context is disposed only on an explicit Dispose call, not on a finalizer path, and
        /// only the first time, because the flag stops a second disposal.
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

        #endregion

        #region Methods

        /// <summary>
        /// Get ConfigParameter Keys
        /// </summary>
        /// <param name="configKeys"></param>
        /// <returns></returns>
        public List<ConfigParameterModel> GetByIdz(List<string> configKeys)
        {
            // Contains is turned into an SQL IN condition. Keys that match no row are simply
            // missing from the result, so the list can be shorter than configKeys.
            return Mapper.Map<List<ConfigParameter>, List<ConfigParameterModel>>(_dbContext.ConfigParameters.Where(p => configKeys.Contains(p.ConfigKey)).ToList());
        }

        public ConfigParameterModel GetById(string configKey)
        {
            // SingleOrDefault gives no entity when the key is missing and throws if more than one
            // row shares the key.
            return Mapper.Map<ConfigParameter, ConfigParameterModel>(_dbContext.ConfigParameters.SingleOrDefault(p => p.ConfigKey == configKey));
        }

        /// <summary>
        /// Get ConfigParameter Keys
        /// </summary>
        /// <param name="categoryId"></param>
        /// <returns></returns>
        public List<ConfigParameterModel> GetByCategory(int categoryId)
        {
            // Sorting by OrderNo returns the parameters of a category, or of a request type below,
            // in their stored order.
            return Mapper.Map<List<ConfigParameter>, List<ConfigParameterModel>>(_dbContext.ConfigParameters.Where(p => p.ConfigCategoryCode == categoryId).OrderBy(p => p.OrderNo).ToList());
        }
        public List<ConfigParameterModel> GetByRequestType(int requestTypeId)
        {
            return Mapper.Map<List<ConfigParameter>, List<ConfigParameterModel>>(_dbContext.ConfigParameters.Where(p => p.RequestTypeId == requestTypeId).OrderBy(p => p.OrderNo).ToList());
        }


        /// <summary>
        /// Save ConfigParameter Values
        /// </summary>
        /// <param name="model"></param>
        public void Save(Dictionary<string, string> model,
          int modifiedby,
         DateTime modificationDateTime)

        {
            // Each key is fetched with its own query. Keys with no matching row are skipped
            // without error and are never inserted.
            foreach (var item in model)
            {
                var ConfigParameter = _dbContext.ConfigParameters.SingleOrDefault(a => a.ConfigKey == item.Key);
                if (ConfigParameter != null)
                {
                    ConfigParameter.ConfigValue = item.Value;

                    
                    ConfigParameter.ModifiedBy = modifiedby;
                    ConfigParameter.ModificationDate = modificationDateTime;
                    
                    // Setting the state to Modified makes SaveChanges write every column of the
                    // row, even values that did not change.
                    _dbContext.Entry(ConfigParameter).State = System.Data.Entity.EntityState.Modified;

                }
            }
            OperationResult = _dbContext.SaveChanges();
            // SaveChanges returns the number of rows written, and zero is turned into 1. For
            // example, a dictionary whose keys all miss gives 0 rows, yet OperationResult ends as
            // 1.
            if (OperationResult == 0) OperationResult = 1;
        }

        public List<ConfigCategoryModel> GetAllConfigCategories()
        {
            // Only categories linked to at least one module whose AppModule.IsLicensed is true are
            // returned.
            var lstRequest = Mapper.Map<List<ConfigCategory>, List<ConfigCategoryModel>>(_dbContext.ConfigCategories.Where(p => p.ConfigCategoryModules.Any(x => x.ConfigCategoryCode == p.ConfigCategoryCode && x.AppModule.IsLicensed)).ToList());
            return lstRequest;
        }
        public List<ConfigCategoryModel> GetAllConfigCategoriesByIdz(List<int> categoryIdz)
        {
            // Uses the same licence filter, limited to the codes in categoryIdz. An empty list
            // gives an empty result.
            var lstRequest = Mapper.Map<List<ConfigCategory>, List<ConfigCategoryModel>>(_dbContext.ConfigCategories.Where(p => categoryIdz.Contains(p.ConfigCategoryCode) && p.ConfigCategoryModules.Any(x => x.ConfigCategoryCode == p.ConfigCategoryCode && x.AppModule.IsLicensed)).ToList());
            return lstRequest;
        }

        public List<ConfigCategoryModel> GetAllConfigCategoriesById(List<int> Id)
        {
            var lstRequest = Mapper.Map<List<ConfigCategory>, List<ConfigCategoryModel>>(_dbContext.ConfigCategories.Where(p => Id.Contains(p.ConfigCategoryCode) && p.ConfigCategoryModules.Any(x => x.ConfigCategoryCode == p.ConfigCategoryCode && x.AppModule.IsLicensed)).ToList());
            return lstRequest;
        }
        public List<ConfigCategoryModel> GetAllConfigCategoriesByIdz()
        {
            // Applies the licence filter through the navigation collection alone, with no list of
            // codes.
            var lstRequest = Mapper.Map<List<ConfigCategory>, List<ConfigCategoryModel>>(_dbContext.ConfigCategories.Where(p => p.ConfigCategoryModules.Any(x => x.AppModule.IsLicensed)).ToList());
            return lstRequest;
        }


        /// <param name="configKey"></param>
        /// <returns></returns>
        public List<ConfigLookupModel> GetConfigLookups(string configKey)
        {
            // Projecting inside the query loads only the lookup code and the two names.
            return _dbContext.ConfigLookups.Where(p => p.ConfigKey == configKey).Select(s => new ConfigLookupModel { ConfigLookupCode = s.ConfigLookupCode, Name = s.Name, Arabic_Name = s.Arabic_Name }).ToList();
        }
        public ConfigLookupModel GetConfigLookupsNameByConfigLookupCode(int configKey)
        {
            // The value passed as configKey is compared with ConfigLookupCode, and the first match
            // is mapped.
            return Mapper.Map<ConfigLookupModel>(_dbContext.ConfigLookups.Where(p => p.ConfigLookupCode == configKey).FirstOrDefault());
        }

        public List<int?> GetRequestTypeIdz()
        {
            // Keeps non-null, positive request type IDs outside category 20. The academic variant
            // below keeps only category 20, so the two lists split these IDs by that category.
            // Distinct removes repeats, since many parameters share one request type.
            return _dbContext.ConfigParameters.Where(p => p.RequestTypeId != null && p.RequestTypeId > 0 && p.ConfigCategoryCode!=20).Select(p => p.RequestTypeId).Distinct().ToList();
        }
        public List<int?> GetAcademicRequestTypeIdz()
        {
            return _dbContext.ConfigParameters.Where(p => p.RequestTypeId != null && p.RequestTypeId >0 && p.ConfigCategoryCode == 20).Select(p => p.RequestTypeId).Distinct().ToList();
        }

        public List<ConfigParameterModel> GetAllConfigParameters()
        {
            return Mapper.Map<List<ConfigParameter>, List<ConfigParameterModel>>(_dbContext.ConfigParameters.ToList());
        }

        /// <param name="configCategoryCode"></param>
        /// <returns></returns>
        public List<ConfigParameterModel> GeConfigParameterSearch(int? configCategoryCode)
        {
            // When configCategoryCode is null, the first condition is true for every row, so all
            // parameters are returned. Otherwise only that category is returned.
            var lstConfigParameterModel = _dbContext.ConfigParameters.Where(p => !configCategoryCode.HasValue || p.ConfigCategoryCode == configCategoryCode).Select(p => new ConfigParameterModel
            {
                ConfigKey = p.ConfigKey,
                ConfigCategoryCode = p.ConfigCategoryCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                OrderNo = p.OrderNo
            }).ToList();
            return lstConfigParameterModel;
        }

        /// <param name="model"></param>
        /// <returns></returns>
        public string Add(ConfigParameterModel model)
        {
            var ConfigParameter = Mapper.Map<ConfigParameterModel, ConfigParameter>(model);
            _dbContext.ConfigParameters.Add(ConfigParameter);
            // Here OperationResult keeps the raw SaveChanges count, without the zero-to-one
            // adjustment used by Save and Edit.
            OperationResult = _dbContext.SaveChanges();
            return ConfigParameter.ConfigKey;
        }

        /// <param name="model"></param>
        public void Edit(ConfigParameterModel model)
        {
            // Single throws when no row has the key, so Edit needs an existing ConfigKey, and
            // Delete below does as well.
            var ConfigParameter = _dbContext.ConfigParameters.Single(p => p.ConfigKey == model.ConfigKey);
            // SetValues copies the model properties whose names match entity properties onto the
            // tracked row. Only values that differ are marked as modified.
            _dbContext.Entry(ConfigParameter).CurrentValues.SetValues(model);
            OperationResult = _dbContext.SaveChanges();
            // An edit that changes no value writes 0 rows, and that 0 is reported as 1.
            if (OperationResult == 0) OperationResult = 1;
        }

        /// <param name="configKey"></param>
        public void Delete(string configKey)
        {
            var ConfigParameter = _dbContext.ConfigParameters.Single(p => p.ConfigKey == configKey);
            _dbContext.ConfigParameters.Remove(ConfigParameter);
            // The row is removed in the same SaveChanges call, and OperationResult becomes the
            // number of deleted rows.
            OperationResult = _dbContext.SaveChanges();
        }

        public List<ConfigCategoryModel> GetConfigCategory()
        {
            // Returns every category with no licence filter, unlike the GetAllConfigCategories
            // methods above.
            return _dbContext.ConfigCategories.Select(s => new ConfigCategoryModel { ConfigCategoryCode = s.ConfigCategoryCode, Name = s.Name, Arabic_Name = s.Arabic_Name }).ToList();
        }
        public int GetOrderNoByRequestType(int requestTypeId)
        {
            // Max is taken over a nullable projection, so a request type or category with no
            // parameters makes these methods return zero.
            return _dbContext.ConfigParameters.Where(p => p.RequestTypeId == requestTypeId).Max(s => (int?)s.OrderNo) ?? 0;
        }
        public int GetOrderNoByCategory(int categoryId)
        {
            return _dbContext.ConfigParameters.Where(p => p.ConfigCategoryCode == categoryId).Max(s => (int?)s.OrderNo) ?? 0;
        }

        #endregion
    }
}
