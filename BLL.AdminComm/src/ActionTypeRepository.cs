/*
 * Reads and writes action-type rows through an Entity Framework context that each repository
 * creates and owns, and converts entities to models with AutoMapper. Each write stores its result
 * in the inherited OperationResult. Edit and Delete also use it to report their own outcomes, so
 * callers read it after every write. Dispose releases the context.
 */
using AutoMapper;
using BLL.Base;
using DAL.AdminComm;
using Models.AdminComm;
using Models.Base;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace BLL.AdminComm
{
    public class ActionTypeRepository : BaseRepository, IRepository<ActionTypeModel, int>, IDisposable
    {
        private bool disposed;
        private readonly AdminCommEntities dbContext;

        public ActionTypeRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            dbContext = new AdminCommEntities(connectionString);
        }

        /// <summary>
        /// Only the explicit Dispose path releases the context, and once disposed is set a later
        /// call does nothing more.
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
        public PagingResult<ActionTypeModel> GetAll(PagingRequest pagingRequest)
        {
            return Mapper.Map<PagingResult<AC_ActionType>, PagingResult<ActionTypeModel>>(dbContext.AC_ActionType.ToPagingResult(pagingRequest));
        }

        public List<ActionTypeModel> GetAll()
        {
            return Mapper.Map<List<AC_ActionType>, List<ActionTypeModel>>(dbContext.AC_ActionType.ToList());
        }
        public ActionTypeModel GetById(int id)
        {
            // Single throws when no row has this code, so the code must already exist.
            return Mapper.Map<AC_ActionType, ActionTypeModel>(dbContext.AC_ActionType.Single(p => p.ActionTypeCode == id));
        }
        public int Add(ActionTypeModel model)
        {
            AC_ActionType dbModel = Mapper.Map<ActionTypeModel, AC_ActionType>(model);
            dbContext.AC_ActionType.Add(dbModel);
            OperationResult = dbContext.SaveChanges();
            // The code is read after SaveChanges, so any value filled in on save is included.
            return dbModel.ActionTypeCode;

        }

        public void Edit(ActionTypeModel model)
        {
            var localModel = dbContext.AC_ActionType.Single(p => p.ActionTypeCode == model.ActionTypeCode);
            // SetValues copies the model's matching property names onto the tracked entity, so
            // only values that differ are marked modified.
            dbContext.Entry(localModel).CurrentValues.SetValues(model);
            OperationResult = dbContext.SaveChanges();
            // SaveChanges returns 0 when no value differed, and this is still reported as success
            // with 1.
            if (OperationResult == 0) OperationResult = 1;

        }

        public void Delete(int id)
        {
            var StudySpecialty = dbContext.AC_ActionType.Single(p => p.ActionTypeCode == id);
            // Counts linked transaction-authority rows in the database without loading the
            // collection. Any link blocks the delete and leaves OperationResult at -1.
            if (dbContext.Entry(StudySpecialty).Collection(b => b.AC_TransactionAuthority).Query().Count() > 0)
            {
                OperationResult = -1;
                return;
            }
            dbContext.AC_ActionType.Remove(StudySpecialty);
            OperationResult = dbContext.SaveChanges();
        }


        public List<ActionTypeModel> GetActionTypes()
        {
            // Builds the models inside the query, so only these three columns are read and
            // AutoMapper is not used.
            return dbContext.AC_ActionType.Select(s => new ActionTypeModel()
            {
                ActionTypeCode = s.ActionTypeCode,
                Name =s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }
    }
}
