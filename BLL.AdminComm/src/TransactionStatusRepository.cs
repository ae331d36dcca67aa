/*
 * Reads and maintains transaction status records in the AdminComm database, mapping between
 * AC_TransactionStatus entities and TransactionStatusModel with AutoMapper. Each instance owns one
 * AdminCommEntities context built from the connection string and released by Dispose. The listings
 * return only visible statuses, while lookup by code does not filter. Add and Edit store their
 * SaveChanges result in OperationResult.
 */
using System.Collections.Generic;
using System.Linq;
using DAL.AdminComm;
using BLL.Base;

using AutoMapper;
using DALTATOArchitectureBase.Paging;
using Models.AdminComm;
using Models.Base;

namespace BLL.AdminComm
{
    public class TransactionStatusRepository :BaseRepository , IRepository<TransactionStatusModel, int>
    {
        private bool disposed;

        private readonly AdminCommEntities dbContext;

        public TransactionStatusRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            dbContext = new AdminCommEntities(connectionString);
        }

        /// <summary>
        /// The context is freed only on an explicit Dispose call, and the flag keeps a repeated
        /// call from disposing it twice.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    //Free any managed objects here.
                    dbContext.Dispose();
                }
            }

            disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        public PagingResult<TransactionStatusModel> GetAll(PagingRequest pagingRequest)
        {
            // Only rows with IsVisible set are listed; both GetAll overloads apply the same filter
            // before mapping.
            PagingResult<DAL.AdminComm.AC_TransactionStatus> retVal = dbContext.AC_TransactionStatus.Where(p => p.IsVisible).ToPagingResult(pagingRequest, 0);
            return Mapper.Map<PagingResult<AC_TransactionStatus>, PagingResult<TransactionStatusModel>>(retVal);
        }

        public List<TransactionStatusModel> GetAll()
        {
            return Mapper.Map<List<DAL.AdminComm.AC_TransactionStatus>, List<TransactionStatusModel>>(dbContext.AC_TransactionStatus.Where(p => p.IsVisible).ToList());
        }

        public TransactionStatusModel GetById(int id)
        {
            // Unlike the listings, this lookup ignores IsVisible, so a hidden status can still be
            // fetched by its code; Single throws if the code is absent.
            var retVal = dbContext.AC_TransactionStatus.Single(d => d.TransactionStatusCode == id);
            return Mapper.Map<DAL.AdminComm.AC_TransactionStatus, TransactionStatusModel>(retVal);
        }

        public int Add(TransactionStatusModel model)
        {
            var transactionStatus = Mapper.Map<TransactionStatusModel, AC_TransactionStatus>(model);
            dbContext.AC_TransactionStatus.Add(transactionStatus);
            OperationResult = dbContext.SaveChanges();
            // The code is read after SaveChanges, so the caller gets whatever key the save left on
            // the entity.
            return transactionStatus.TransactionStatusCode;
        }

        public void Edit(TransactionStatusModel model)
        {
            var transactionStatus = dbContext.AC_TransactionStatus.Single(p => p.TransactionStatusCode == model.TransactionStatusCode);
            dbContext.Entry(transactionStatus).CurrentValues.SetValues(model);
            OperationResult = dbContext.SaveChanges();

            // A save that changed nothing returns 0; it is reported as 1 so an unchanged edit
            // counts as success.
            if (OperationResult == 0)
            {
                OperationResult = 1;
            }
        }
        public void Delete(int id)
        {
        }
        
    }
}
