/*
 * Create, read, update and delete for priority degree records, plus a projected lookup list and a
 * default code. The repository owns one AdminCommEntities context, created in the constructor and
 * released through Dispose. Reads map entities to models with AutoMapper. Writes save at once and
 * report their outcome through the inherited OperationResult, which holds either the SaveChanges
 * row count or a RepositoryActionResult code.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System;
using DALTATOArchitectureBase.Paging;
using AutoMapper;
using DAL.AdminComm;
using BLL.Base;
using Models.AdminComm;
using System.Linq;
using Models.Base;


namespace BLL.AdminComm
{
    public class PriorityDegreeRepository : BaseRepository, IRepository<PriorityDegreeModel, int>, IDisposable
    {
        bool disposed;
        public PriorityDegreeRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            dbContext = new AdminCommEntities(connectionString);
        }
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

        /// <summary>
        /// Returns a paging list of PriorityDegreeModel
        /// </summary>
        /// <param name="pagingRequest">Paging Request</param>
        /// <returns>Paging List of PriorityDegreeModel</returns>
        public PagingResult<PriorityDegreeModel> GetAll(PagingRequest pagingRequest)
        {
            // The query is paged by ToPagingResult first, and only the resulting page of entities
            // is mapped to models.
            return AutoMapper.Mapper.Map<PagingResult<AC_PriorityDegree>, PagingResult<PriorityDegreeModel>>(dbContext.AC_PriorityDegree.ToPagingResult(pagingRequest, 0)); ;
        }

        /// <summary>
        /// Returns List of PriorityDegreeModel
        /// </summary>
        /// <returns>PriorityDegreeModel List</returns>
        public List<PriorityDegreeModel> GetAll()
        {
            return AutoMapper.Mapper.Map<List<AC_PriorityDegree>, List<PriorityDegreeModel>>(dbContext.AC_PriorityDegree.ToList());
        }

        /// <summary>
        /// Returns PriorityDegreeModel
        /// </summary>
        /// <param name="id">The Id of the PriorityDegreeModel</param>
        /// <returns>PriorityDegreeModel</returns>
        public PriorityDegreeModel GetById(int id)
        {
            // Single throws if no row has this code, so callers get an exception rather than null
            // for an unknown id.
            return Mapper.Map<AC_PriorityDegree, PriorityDegreeModel>(dbContext.AC_PriorityDegree.Single(p => p.PriorityDegreeCode == id));
        }

        /// <summary>
        /// Create New PriorityDegree
        /// </summary>
        /// <param name="model">PriorityDegreeModel Object</param>
        public int Add(PriorityDegreeModel model)
        {
            // The new entity comes from the model via AutoMapper and is saved right away.
            AC_PriorityDegree dataModel = Mapper.Map<PriorityDegreeModel, AC_PriorityDegree>(model);
            dbContext.AC_PriorityDegree.Add(dataModel);
            OperationResult = dbContext.SaveChanges();
            // The code is read from the entity after SaveChanges, so a key filled in by the store
            // during the save is what gets returned.
            return dataModel.PriorityDegreeCode;
        }


        /// <summary>
        /// Update PriorityDegree Data
        /// </summary>
        /// <param name="model">PriorityDegreeModel Object</param>
        public void Edit(PriorityDegreeModel model)
        {
            // The tracked entity is loaded first; SetValues then copies every model property whose
            // name matches onto it, and only real value differences are written.
            AC_PriorityDegree dataModel = dbContext.AC_PriorityDegree.Single(p => p.PriorityDegreeCode == model.PriorityDegreeCode);
            dbContext.Entry(dataModel).CurrentValues.SetValues(model);
            OperationResult = dbContext.SaveChanges();
            // SaveChanges returns 0 when nothing differed, and that count is swapped for the
            // NoChanges code so callers can tell this case apart.
            if (OperationResult == 0)//no changes
            {
                OperationResult = (int)RepositoryActionResult.NoChanges;
            }
        }

        /// <summary>
        /// Delete PriorityDegree
        /// </summary>
        /// <param name="id">Id of the PriorityDegree</param>
        public void Delete(int id)
        {
            AC_PriorityDegree priorityDegreeDataModel = dbContext.AC_PriorityDegree.Single(p => p.PriorityDegreeCode == id);
            // Counts related transactions with a query on the navigation property, without loading
            // them into memory.
            int transactionCounts = dbContext.Entry(priorityDegreeDataModel).Collection(b => b.AC_Transaction).Query().Count();

            // A priority degree still used by any transaction is not removed. OperationResult
            // becomes RelatedRecordFound and nothing is saved.
            if (transactionCounts > 0)
            {
                OperationResult = (int)RepositoryActionResult.RelatedRecordFound;
                return;
            }

            dbContext.AC_PriorityDegree.Remove(priorityDegreeDataModel);
            OperationResult = dbContext.SaveChanges();
        }
        //--------------------Lookup----------------------//

        public List<PriorityDegreeModel> GetPriorityDegrees()
        {
            // Only code and the two names are projected, so other columns are not read for this
            // list.
            return dbContext.AC_PriorityDegree.Select(s => new PriorityDegreeModel() { PriorityDegreeCode = s.PriorityDegreeCode, Name = s.Name, Arabic_Name = s.Arabic_Name }).ToList();
        }

        public int GetDefaultPriorityDegreeCode() {
            // Looks up the row whose code equals the Normal value. If that row does not exist, 0
            // is returned instead of throwing.
            return dbContext.AC_PriorityDegree.SingleOrDefault(p => p.PriorityDegreeCode == (int)DAL.AdminComm.PriorityDegree.Normal)?.PriorityDegreeCode ?? 0;
        }


    }
}
