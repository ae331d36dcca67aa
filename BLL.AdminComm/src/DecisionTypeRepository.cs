/*
 * Reads and maintains decision type records in the AdminComm database, converting between
 * AC_DecisionType entities and DecisionTypeModel with AutoMapper. Each instance creates its own
 * AdminCommEntities context from the connection string. Every query and save in the class goes
 * through that one context until Dispose releases it. Add, Edit and Delete leave their outcome in
 * OperationResult, and the Ext checks let callers test a serial or name for uniqueness before
 * adding or editing.
 */
using System.Collections.Generic;
using System.Linq;
using DAL.AdminComm;
using BLL.Base;

using AutoMapper;
using Models.Base;
using DALTATOArchitectureBase.Paging;
using Models.AdminComm;

namespace BLL.AdminComm
{
    public class DecisionTypeRepository : BaseRepository, IRepository<DecisionTypeModel, int>
    {
        private bool disposed;

        private readonly AdminCommEntities dbContext;

        public DecisionTypeRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            dbContext = new AdminCommEntities(connectionString);
        }

        /// <summary>
        /// The context is released only on an explicit Dispose call, and the disposed flag stops a
        /// second call from disposing it again.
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

        public PagingResult<DecisionTypeModel> GetAll(PagingRequest pagingRequest)
        {
            var retVal = dbContext.AC_DecisionType.ToPagingResult(pagingRequest, 0);
            return Mapper.Map<PagingResult<AC_DecisionType>, PagingResult<DecisionTypeModel>>(retVal);
        }

        public List<DecisionTypeModel> GetAll()
        {
            return Mapper.Map<List<DAL.AdminComm.AC_DecisionType>, List<DecisionTypeModel>>(dbContext.AC_DecisionType.ToList());
        }

        public DecisionTypeModel GetById(int id)
        {
            // Single throws when no row, or more than one, has this code, so a missing id surfaces
            // as an exception rather than a null model.
            var retVal = dbContext.AC_DecisionType.Single(d => d.DecisionTypeCode == id);
            return Mapper.Map<DAL.AdminComm.AC_DecisionType, DecisionTypeModel>(retVal);
        }

        public int Add(DecisionTypeModel model)
        {
            var decisionType = Mapper.Map<DecisionTypeModel, AC_DecisionType>(model);
            dbContext.AC_DecisionType.Add(decisionType);

            OperationResult = dbContext.SaveChanges();
            // The code is read from the entity after SaveChanges, so any key value filled in by
            // the save is what the caller receives.
            return decisionType.DecisionTypeCode;
        }

        public void Edit(DecisionTypeModel model)
        {
            var decisionType = dbContext.AC_DecisionType.Single(p => p.DecisionTypeCode == model.DecisionTypeCode);
            // SetValues copies the model's properties onto the tracked entity by matching names,
            // so only fields whose values differ end up modified.
            dbContext.Entry(decisionType).CurrentValues.SetValues(model);
            OperationResult = dbContext.SaveChanges();

            // SaveChanges returns 0 when the model matched the stored values; this maps that case
            // to 1 so an unchanged edit still reads as success.
            if (OperationResult == 0)
            {
                OperationResult = 1;
            }
        }

        public void Delete(int id)
        {
            var decisionType = dbContext.AC_DecisionType.Single(p => p.DecisionTypeCode == id);
            // The count runs as a database query over the related AC_Decision rows; any
            // referencing decision blocks the delete, leaving -1 in OperationResult and nothing
            // removed.
            if (dbContext.Entry(decisionType).Collection(b => b.AC_Decision).Query().Count() > 0)
            {
                OperationResult = -1;
                return;
            }
            dbContext.AC_DecisionType.Remove(decisionType);
            OperationResult = dbContext.SaveChanges();
        }

        #region Ext

        /// <summary>
        /// Each check looks for a row other than the one coded decisionTypeCode that holds the same
        /// value, so an edited record never clashes with itself: code 4 keeping its own current
        /// name returns false.
        /// </summary>
        public bool IsDecisionTypeSerialExist(int? decisionTypeCode, string decisionTypeSerial)
        {
            return dbContext.AC_DecisionType.Any(p => p.DecisionTypeCode != decisionTypeCode && p.DecisionTypeSerial == decisionTypeSerial);
        }
        public bool IsEnglishNameAvailableExist(int? decisionTypeCode, string enName)
        {
            return dbContext.AC_DecisionType.Any(p => p.DecisionTypeCode != decisionTypeCode && p.Name == enName);
        }

        public bool IsArabicNameAvailableExist(int? decisionTypeCode, string arabicName)
        {
            return dbContext.AC_DecisionType.Any(p => p.DecisionTypeCode != decisionTypeCode && p.Arabic_Name == arabicName);
        }

        #endregion
    }
}
