/*
 * Stores and retrieves exchange rates per currency through an Entity Framework context, which each
 * instance creates from the connection string and releases on Dispose. Reads map entities to
 * models with AutoMapper and load the related Currency so the mapping can use it. Writes record
 * the SaveChanges result in OperationResult. Add first rejects a second rate for the same currency
 * and date with -1. GetLastDate proposes the next date to enter for a currency.
 */
#region Using

using AutoMapper;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using DALTATOArchitectureBase;
using DALTATOArchitectureBase.ExtensionMethods;
#endregion

namespace BLL.Common
{
    public class ExchangeRateRepository : BaseRepository, IRepository<ExchangeRateModel, int>, IDisposable
    {
        #region fields

        /// <summary>
        /// Set once disposal has run, so a repeated Dispose call does not dispose the context
        /// again.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Owned by this repository; every query and save goes through this one context.
        /// </summary>
        private readonly CommonEntities dbContext;

        #endregion fields

        #region Constructor
        public ExchangeRateRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            dbContext = new CommonEntities(connectionString);
        }
        #endregion

        protected virtual void Dispose(bool disposing)
        {
            // The context is released only on an explicit Dispose call (disposing true), not from
            // a finalizer path.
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

        /// <summary>
        /// Function is used to get all records 
        /// </summary>
        /// <returns>Collection of Rows</returns>
        public PagingResult<ExchangeRateModel> GetAll(QuickSearchModel search, PagingRequest pagingRequest)
        {
            // The quick search text is also tried as a date, so one box can match rate, currency
            // name or day.
            DateTime? dateNewFromat = CommonFunctions.TryParseStringToDate(search.SrchQuickSearch);

            // The filter is added only when quick search is on and the text is non-empty;
            // otherwise every rate is paged. The rate matches only by exact text, names match by
            // substring, and the date matches on the day part alone.
            return Mapper.Map<PagingResult<ExchangeRate>, PagingResult<ExchangeRateModel>>
                    (dbContext.ExchangeRates.Include(x => x.Currency)
                        .WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p => p.Rate.ToString() == search.SrchQuickSearch || p.Currency.Name.Contains(search.SrchQuickSearch) || p.Currency.Arabic_Name.Contains(search.SrchQuickSearch) ||
                        DbFunctions.TruncateTime(p.RateDate) == dateNewFromat)
                    .ToPagingResult(pagingRequest));
        }
        /// <summary>
        /// Function is used to get all records 
        /// </summary>
        /// <returns>Collection of Rows</returns>
        public List<ExchangeRateModel> GetAll()
        {
            return Mapper.Map<List<ExchangeRate>, List<ExchangeRateModel>>(dbContext.ExchangeRates.Include(x => x.Currency).ToList());
        }

        /// <summary>
        /// Function is used to get record based on specific id 
        /// </summary>
        /// <param name="id">Record Id</param>
        /// <returns>Row Based on Id</returns>
        public ExchangeRateModel GetById(int id)
        {
            // Single throws if no row, or more than one row, has this id.
            ExchangeRate result = dbContext.ExchangeRates.Single(p => p.ExchangeRateId == id);
            return Mapper.Map<ExchangeRate, ExchangeRateModel>(result);
        }

        /// <summary>
        /// Function is used for addition of records in the database
        /// </summary>
        /// <param name="model">Model Object</param>
        public void Add(ExchangeRateModel model)
        {
            //validation 
            if (ValidateSecurityUser(model))
            {
                // Reached only when no rate exists yet for this currency and date; otherwise
                // OperationResult stays -1 and nothing is saved.
                var newExchangeRate = Mapper.Map<ExchangeRateModel, ExchangeRate>(model);
                dbContext.ExchangeRates.Add(newExchangeRate);
                OperationResult = dbContext.SaveChanges();

                // The database-generated key is copied back so callers, including the interface
                // Add, can read the new id from the model.
                model.ExchangeRateId = newExchangeRate.ExchangeRateId;
            }
        }

        public void Edit(ExchangeRateModel model)
        {
            ExchangeRate result = dbContext.ExchangeRates.Single(p => p.ExchangeRateId == model.ExchangeRateId);
            // Copies model properties onto the tracked entity by matching names, so only changed
            // columns are written.
            dbContext.Entry(result).CurrentValues.SetValues(model);
            OperationResult = dbContext.SaveChanges();

            // SaveChanges returns 0 when no value changed, so an edit that leaves the row
            // unchanged is still reported as 1.
            if (OperationResult == 0)
                OperationResult = 1;
        }

        public void Delete(int id)
        {
            ExchangeRate exchangeRate = dbContext.ExchangeRates.Single(p => p.ExchangeRateId == id);
            dbContext.ExchangeRates.Remove(exchangeRate);
            OperationResult = dbContext.SaveChanges();
        }

        private bool ValidateSecurityUser(ExchangeRateModel model)
        {
            // RateDate is compared in full, time included, so the same day with a different time
            // is not a duplicate.
            if (dbContext.ExchangeRates.Any(x => x.CurrencyCode == model.CurrencyCode && x.RateDate == model.RateDate))
            {
                OperationResult = -1; //record exist;
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns the day after the newest rate for the currency, with firstRate false; with no
        /// rates it returns today's date and firstRate true. For example, a newest RateDate of day
        /// D gives D plus one day.
        /// </summary>
        public DateTime GetLastDate(int currencyCode, out bool firstRate)
        {
            firstRate = true;
            DateTime result = DateTime.Now.Date;
            if (dbContext.ExchangeRates.Any(x => x.CurrencyCode == currencyCode))
            {
                // The Any check above ensures this finds a row, so FirstOrDefault does not fall
                // back to a default date here.
                result = dbContext.ExchangeRates.Where(x => x.CurrencyCode == currencyCode).OrderByDescending(x => x.RateDate).Select(x => x.RateDate).FirstOrDefault();
                result = result.AddDays(1);
                firstRate = false;
            }
            return result;
        }

        /// <summary>
        /// Explicit interface form: returns the new id, or 0 when ExchangeRateId is still null, as
        /// after a rejected duplicate on a model with no preset id.
        /// </summary>
        int IRepository<ExchangeRateModel, int>.Add(ExchangeRateModel model)
        {
            Add(model);
            return model.ExchangeRateId ?? 0;
        }
    }
}
