using AutoMapper;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using DALTATOArchitectureBase.ExtensionMethods;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.Common
{
    /// <summary>
    /// Repository to call all Currency methods that user deals with Database
    /// </summary>
    public class CurrencyRepository : BaseRepository, IRepository<CurrencyModel, int>, IDisposable
    {
        private bool disposed;

        private readonly CommonEntities dbContext;

        /// <summary>
        /// Inherit BaseRepository Class
        /// </summary>
        /// <param name="connectionString">connectionString to connect to database</param>
        /// <param name="language">language of the current user</param>
        public CurrencyRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            this.dbContext = new CommonEntities(connectionString);
        }

        /// <summary>
        /// Dispose data base resources when finish using it.
        /// </summary>
        /// <param name="disposing">Indicator to mention if object is disposed or not.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    dbContext.Dispose();
                }
            }
            // Set even when disposing is false, so a later call never disposes the context a
            // second time.
            disposed = true;
        }

        /// <summary>
        /// Dispose data base resources when finish using it.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Get all Currencies in Database.
        /// </summary>
        /// <returns> list of Currencies that are returned from database.</returns>
        public List<CurrencyModel> GetAll()
        {
            return Mapper.Map<List<Currencies>, List<CurrencyModel>>(this.dbContext.Currencies.ToList());
        }

        /// <summary>
        /// Get all list of pagination, search and sort.
        /// </summary>
        /// <param name="search">Search String instance has all filters to apply them in search.</param>
        /// <param name="pagingRequest">Paging Request that accord to the user request for pagination</param>
        /// <returns> Paging Result of type Currency continence list of result and parameters of pagination.</returns>
        public PagingResult<CurrencyModel> GetAll(QuickSearchModel search, PagingRequest pagingRequest)
        {
            return Mapper.Map<PagingResult<Currencies>, PagingResult<CurrencyModel>>(this.dbContext.Currencies
                    .WhereIf(search.IsQuickSearch && !String.IsNullOrEmpty(search.SrchQuickSearch), p =>
                        p.Arabic_Name.Contains(search.SrchQuickSearch) ||
                        p.Name.Contains(search.SrchQuickSearch))
                    .ToPagingResult(pagingRequest));
        }

        public bool CurrencyCodeIsExist(int id)
        {
            return this.dbContext.Currencies.Any(p => p.CurrencyCode == id);
        }

        public byte GetMaxCurrencyCode()
        {
            // Adds one to the highest stored code to propose the next free one, e.g. a highest
            // code of 7 gives 8. The cast to byte wraps a value above 255 to zero. On an empty
            // table Max throws, because the query has no rows to aggregate.
            return (byte)(this.dbContext.Currencies.Max(p => p.CurrencyCode) + 1);
        }

        /// <summary>
        /// Get instance from database of Currency with id.
        /// </summary>
        /// <param name="id">the key value of Currency object</param>
        /// <returns>instance of Currency get from database</returns>
        public CurrencyModel GetById(int id)
        {
            return Mapper.Map<Currencies, CurrencyModel>(
                this.dbContext.Currencies.Single(p => p.CurrencyCode == id));
        }

        /// <summary>
        /// Add Currency object into Database.
        /// </summary>
        /// <param name="model">Currency object that need to save in Database.</param>
        /// <returns>the added Currency id</returns>
        public int Add(CurrencyModel model)
        {
            var newEntry = Mapper.Map<CurrencyModel, Currencies>(model);
            this.dbContext.Currencies.Add(newEntry);
            this.OperationResult = this.dbContext.SaveChanges();
            // The code is read back after SaveChanges, so any value assigned by the database on
            // insert is the one returned.
            return newEntry.CurrencyCode;
        }

        /// <summary>
        /// Edit Currency object and Update it in Database.
        /// </summary>
        /// <param name="model">Currency object that need to be update.</param>
        public void Edit(CurrencyModel model)
        {
            // Single throws when no currency has this code, so editing an unknown code fails
            // instead of inserting a row.
            var entity = this.dbContext.Currencies.Single(p => p.CurrencyCode == model.CurrencyCode);
            // Copies the model's values onto the tracked entity by matching property names, so
            // only properties present on both are updated.
            this.dbContext.Entry(entity).CurrentValues.SetValues(model);
            this.OperationResult = this.dbContext.SaveChanges();
            // SaveChanges returns 0 when the new values equal the stored ones. Forcing 1 makes an
            // edit with no changes still report success.
            if (this.OperationResult == 0)
                this.OperationResult = 1;
        }

        /// <summary>
        /// Delete Currency from Database.
        /// </summary>
        /// <param name="id">unique id of Currency object that need to be deleted.</param>
        public void Delete(int id)
        {
            // Single throws when the code is not found, before the exchange rates are checked.
            var entity = this.dbContext.Currencies.Single(p => p.CurrencyCode == id);
            // Counts the exchange rates in the database without loading them into memory. Any
            // count above zero blocks the delete, so a currency that still has rates is never
            // removed.
            var count = this.dbContext.Entry(entity).Collection(b => b.ExchangeRates).Query().Count();
            if (count > 0)
            {
                // A result of -1 tells the caller that the currency was refused because it has
                // exchange rates; nothing is removed or saved.
                this.OperationResult = -1;
            }
            else
            {
                this.dbContext.Currencies.Remove(entity);
                this.OperationResult = this.dbContext.SaveChanges();
            }
        }

        /// <summary>
        /// Get all Currencies in Database.
        /// </summary>
        /// <returns> list of Currencies that are returned from database.</returns>
        public List<CurrencyModel> GetCurrencies()
        {
            // Projects only the code and both names inside the query, so the other columns are not
            // read.
            return dbContext.Currencies.Select(s => new CurrencyModel()
            {
                CurrencyCode = s.CurrencyCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        public List<CurrencyModel> GetCurrenciesWithOutDefault()
        {
            // Code 0 is treated here as the default currency and is left out of the list.
            return dbContext.Currencies.Where(x => x.CurrencyCode != 0).Select(s => new CurrencyModel()
            {
                CurrencyCode = s.CurrencyCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }
    }
}
