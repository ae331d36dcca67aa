/*
 * Manages transaction types through an Entity Framework context owned by the instance, mapping
 * entities to TransactionTypeModel with AutoMapper or with projections inside the query. Delete
 * refuses to remove a type that is still referenced by security groups, security users, tracks or
 * employee tracks, and reports which one through a negative OperationResult; otherwise it stores
 * the SaveChanges count. The employee overload of GetTransactionTypes turns an employee code into
 * a security user and returns only the types assigned to that user.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq.Expressions;
using System.Linq;
using BLL.Base;
using DAL.AdminComm;
using Models.AdminComm;
using DALTATOArchitectureBase.Paging;
using Models.Base;
using AutoMapper;

namespace BLL.AdminComm
{
    public class TransactionTypeRepository : BaseRepository, IRepository<Models.AdminComm.TransactionTypeModel, int>
    {
        private bool disposed;
        private readonly AdminCommEntities dbContext;
        public TransactionTypeRepository(string connectionString, Languages language) : base(connectionString, language)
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
            GC.SuppressFinalize(this);
        }
        
        public PagingResult<Models.AdminComm.TransactionTypeModel> GetAll(PagingRequest pagingRequest)
        {
            // The page is taken from the entity set first, and the whole paged result is then
            // mapped to models.
            return Mapper.Map<PagingResult<AC_TransactionType>, PagingResult<TransactionTypeModel>>(dbContext.AC_TransactionType.ToPagingResult(pagingRequest));
        }
        public List<Models.AdminComm.TransactionTypeModel> GetAll()
        {
            return Mapper.Map<List<AC_TransactionType>, List<TransactionTypeModel>>(dbContext.AC_TransactionType.ToList());
        }
        public Models.AdminComm.TransactionTypeModel GetById(int id)
        {
            // Single throws when no type has this code.
            return Mapper.Map<TransactionTypeModel>(dbContext.AC_TransactionType.Single(p => p.TransactionTypeCode == id));
        }
        
        public int Add(Models.AdminComm.TransactionTypeModel model)
        {
            var entity = Mapper.Map<AC_TransactionType>(model);
            dbContext.AC_TransactionType.Add(entity);
            OperationResult = dbContext.SaveChanges();
            // The key is read after SaveChanges, when a store-generated key has been written back
            // to the entity.
            return entity.TransactionTypeCode;
        }

        public void Edit(Models.AdminComm.TransactionTypeModel model)
        {
            var entity = dbContext.AC_TransactionType.Single(p => p.TransactionTypeCode == model.TransactionTypeCode);
            dbContext.Entry(entity).CurrentValues.SetValues(model);
            OperationResult = dbContext.SaveChanges();
            // An unchanged save returns 0, so it is raised to 1 to count as success.
            if (OperationResult == 0)
                OperationResult = 1;
        }

        public void Delete(int id)
        {
            var entity = dbContext.AC_TransactionType.Single(p => p.TransactionTypeCode == id);
            // Each Query().Count() counts related rows in the database without loading them; the
            // checks run in order and the first hit wins, so a type used by both a security group
            // and a track gives -1.
            if (dbContext.Entry(entity).Collection(b => b.AC_SecurityGroupTransType).Query().Count() > 0)
            {
                OperationResult = -1;
                return;
            }
            if (dbContext.Entry(entity).Collection(b => b.AC_SecurityUserTransType).Query().Count() > 0)
            {
                OperationResult = -2;
                return;
            }
            if (dbContext.Entry(entity).Collection(b => b.AC_Track).Query().Count() > 0)
            {
                OperationResult = -3;
                return;
            }

            if (dbContext.Entry(entity).Collection(b => b.AC_EmployeeTrack).Query().Count() > 0)
            {
                OperationResult = -4;
                return;
            }

            // Reached only when no group, user, track or employee-track row refers to the type.
            dbContext.AC_TransactionType.Remove(entity);
            OperationResult = dbContext.SaveChanges();
        }
        public List<TransactionTypeModel> GetTransactionTypes()
        {
            // Only the code and both names are selected.
            return dbContext.AC_TransactionType.Select(s=>new TransactionTypeModel
            {
                TransactionTypeCode= s.TransactionTypeCode,
                Name =s.Name,
                Arabic_Name=s.Arabic_Name
            }).ToList();
        }
        public List<TransactionTypeModel> GetTransactionTypes(int employeeCode)
        {
            // SingleOrDefault gives 0 when no security user belongs to the employee and throws
            // when more than one does.
            var userCode = dbContext.SecurityUsers.Where(p => p.EmployeeCode == employeeCode)
                .Select(p => p.SecurityUserCode).SingleOrDefault();
            // A user code of 0 is treated as no user, so an empty list is returned.
            if (userCode>0)
            {
                // The codes stay an unexecuted query, so the Contains below becomes a subquery in
                // one SQL statement instead of loading the codes first.
                var userTransTypes = dbContext.AC_SecurityUserTransType.Where(p => p.SecurityUserCode == userCode).Select(p=>p.TransactionTypeCode).AsQueryable();
                return dbContext.AC_TransactionType.Where(p=> userTransTypes.Contains(p.TransactionTypeCode)).Select(s => new TransactionTypeModel
                {
                    TransactionTypeCode = s.TransactionTypeCode,
                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name
                }).ToList();
            }
            return new List<TransactionTypeModel>();
        }

    }
}
