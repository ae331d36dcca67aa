/*
 * Reads and writes transaction enquiry replies through an Entity Framework context that each
 * instance creates from its connection string and releases in Dispose. Lookups fetch entities and
 * turn them into models with AutoMapper, while Add and Edit store the SaveChanges row count in
 * OperationResult. A separate query reads one security user's code and names from the same
 * context.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq.Expressions;
using AutoMapper;
using BLL.Base;
using DAL.AdminComm;
using Models.AdminComm;
using Models.Base;
using System.Linq;

namespace BLL.AdminComm
{
   public class TransEnquiryReplyRepository: BaseRepository, IRepository<Models.AdminComm.TransactionEnquiryReplyModel, int>
    {
        private bool disposed;
        private readonly AdminCommEntities dbContext;
        public TransEnquiryReplyRepository(string connectionString, Languages language) : base(connectionString, language)
        {
            dbContext = new AdminCommEntities(connectionString); 
        }
        /// <summary>
        /// The disposed flag makes repeat calls harmless, and the context is released only when
        /// disposing is true, which is the path public Dispose takes.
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
        public List<TransactionEnquiryReplyModel> GetAll()
        {
            throw new NotImplementedException();
        }

        public TransactionEnquiryReplyModel GetByUserCode(int UserCode,int? transactionEnqueryId)
        {
            // The newest reply is taken to be the one with the highest TransEnquiryReplyId, for
            // example 42 over 17; with no match FirstOrDefault gives null, and that null is what
            // gets mapped.
            return Mapper.Map<TransactionEnquiryReplyModel>(dbContext.AC_TransactionEnquiryReply.Where(p => p.UserCode == UserCode && p.TransactionEnquiryId == transactionEnqueryId).OrderByDescending(x => x.TransEnquiryReplyId).FirstOrDefault());
        }
        public List<TransactionEnquiryReplyModel> GetByEnquiryId(int enquiryId)
        {
            return Mapper.Map<List<TransactionEnquiryReplyModel>>(dbContext.AC_TransactionEnquiryReply.Where(p => p.TransactionEnquiryId == enquiryId).ToList());
        }

        public int Add(TransactionEnquiryReplyModel model)
        {
            var entity = Mapper.Map<AC_TransactionEnquiryReply>(model);
            dbContext.AC_TransactionEnquiryReply.Add(entity);
            // The returned value is the SaveChanges count, so a single inserted reply gives 1, not
            // the new reply's key.
            OperationResult = dbContext.SaveChanges();
            return OperationResult;
        }

        public void Edit(TransactionEnquiryReplyModel model)
        {
           // Single throws when no reply has this id; SetValues then copies the model's properties
           // whose names match entity properties onto the tracked entity.
           var entity = dbContext.AC_TransactionEnquiryReply.Single(p => p.TransEnquiryReplyId == model.TransEnquiryReplyId);
            dbContext.Entry(entity).CurrentValues.SetValues(model);
            OperationResult = dbContext.SaveChanges();
        }
        public void Delete(int id)
        {
            throw new NotImplementedException();
        }

        public TransactionEnquiryReplyModel GetById(int id)
        {
            throw new NotImplementedException();
        }
        public Models.Common.SecurityUserModel GetSecurityUser(int id)
        {
            // Only three columns are selected; Single throws when no user, or more than one, has
            // this code.
            return dbContext.SecurityUsers.Where(p => p.SecurityUserCode == id).Select(p => new Models.Common.SecurityUserModel { SecurityUserCode = p.SecurityUserCode, Arabic_Name = p.Arabic_Name, Name = p.Name }).Single();
        }
    }
}
