/*
 * Read-only lookup lists for action types, transaction statuses and employee transaction statuses,
 * each read from its own table in one AdminCommEntities context that the repository creates and
 * later disposes. Every method projects rows straight into small models inside the query rather
 * than mapping whole entities.
 */
using AutoMapper;
using DAL.AdminComm;
using BLL.Base;
using Models.AdminComm;
using System.Collections.Generic;
using System.Linq;
using Models.Base;


namespace BLL.AdminComm
{
    public class LookupRepository : BaseRepository
    {

        /// <summary>
        /// Guards Dispose so the context is disposed at most once, even if Dispose is called again.
        /// </summary>
        bool disposed;
        public LookupRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            dbContext = new AdminCommEntities(connectionString);
        }
        /// <summary>
        /// When disposing is false, the context is left alone and only the flag is set.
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
            System.GC.SuppressFinalize(this);
        }
        private readonly AdminCommEntities dbContext;

        public List<ActionTypeModel> GetActionTypes()
        {
            return dbContext.AC_ActionType.Select(s => new ActionTypeModel() { ActionTypeCode = s.ActionTypeCode, Name = s.Name, Arabic_Name = s.Arabic_Name,NeedReply=s.NeedReply }).ToList();
        }

        public List<TransactionStatusModel> GetTransactionStatuses()
        {
            // Only rows with IsVisible set to true are returned, so hidden statuses never reach
            // callers.
            return dbContext.AC_TransactionStatus.Where(p => p.IsVisible == true).Select(s => new TransactionStatusModel() { TransactionStatusCode = s.TransactionStatusCode, Name = s.Name, Arabic_Name = s.Arabic_Name }).ToList();
        }

        public List<TransactionStatusModel> GetEmpTransactionStatuses()
        {
            // Employee statuses reuse TransactionStatusModel, with EmpTransactionStatusCode
            // written into its TransactionStatusCode field.
            return dbContext.AC_EmpTransactionStatus.Select(s => new TransactionStatusModel() { TransactionStatusCode = s.EmpTransactionStatusCode, Name = s.Name, Arabic_Name = s.Arabic_Name }).ToList();
        }


    }
}
