/*
 * Manages password policy records through one Entity Framework context per repository, mapping
 * PasswordPolicy entities to PasswordPolicyModel with AutoMapper. Reads come in three forms:
 * everything, a quick text search on the English and Arabic descriptions, and a paged result built
 * by the ToPagingResult extension. Add, Edit and Delete each save immediately and leave the
 * SaveChanges count in OperationResult. Dispose releases the context once.
 */
using AutoMapper;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using DALTATOArchitectureBase.Paging;

namespace BLL.Common
{
    /// <summary>
    /// Repository call all get/add/remove data from database.
    /// </summary>
    public class PasswordPolicyRepository : BaseRepository, IRepository<PasswordPolicyModel, int>, IDisposable
    {
        private bool disposed;
        private readonly CommonEntities dbContext;


        /// <summary>
        /// constructor
        /// </summary>
        public PasswordPolicyRepository(string connectionString, Languages language) : base(connectionString, language)
        {
            this.dbContext = new CommonEntities(connectionString);
        }




        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.dbContext.Dispose();
                }
            }
            this.disposed = true;
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }






        /// <summary>
        /// The text filter applies only when IsQuickSearch is set and the search text is non-empty;
        /// otherwise all policies are returned. Contains is translated to a LIKE match on either
        /// language column, so "length" matches a description "Minimum length 8".
        /// </summary>
        public List<PasswordPolicyModel> GetAll(QuickSearchModel search)
        {
            var query = this.dbContext.PasswordPolicies.AsQueryable();

            if(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                query = query.Where(p => p.Description_English.Contains(search.SrchQuickSearch) || p.Description_Arabic.Contains(search.SrchQuickSearch));
            }
            
            return Mapper.Map<List<PasswordPolicy>, List<PasswordPolicyModel>>(query.ToList());
        }
        public List<PasswordPolicyModel> GetAll()
        {
            return Mapper.Map<List<PasswordPolicy>, List<PasswordPolicyModel>>(this.dbContext.PasswordPolicies.ToList());
        }

        public PagingResult<PasswordPolicyModel> GetAll(PagingRequest pagingRequest)
        {
            return Mapper.Map<PagingResult<PasswordPolicy>, PagingResult<PasswordPolicyModel>>(this.dbContext.PasswordPolicies.ToPagingResult(pagingRequest));
        }
        /// <summary>
        /// Single throws when no policy, or several policies, have this code.
        /// </summary>
        public PasswordPolicyModel GetById(int id)
        {
            return Mapper.Map<PasswordPolicy, PasswordPolicyModel>(this.dbContext.PasswordPolicies.Single(p => p.PasswordPolicyCode == id));
        }
        /// <summary>
        /// If the key is generated by the database, Entity Framework writes it into the entity
        /// during SaveChanges, which is why the code is read after the save.
        /// </summary>
        public int Add(PasswordPolicyModel model)
        {
            PasswordPolicy obj = Mapper.Map<PasswordPolicyModel, PasswordPolicy>(model);
            this.dbContext.PasswordPolicies.Add(obj);
            this.OperationResult = this.dbContext.SaveChanges();
            return obj.PasswordPolicyCode;
        }
        /// <summary>
        /// SaveChanges gives 0 when SetValues changed nothing. That case is reported as 1, so an
        /// unchanged edit reads like a successful one.
        /// </summary>
        public void Edit(PasswordPolicyModel model)
        {
            var destObj = this.dbContext.PasswordPolicies.Single(p => p.PasswordPolicyCode == model.PasswordPolicyCode);
            this.dbContext.Entry(destObj).CurrentValues.SetValues(model);
            this.OperationResult = this.dbContext.SaveChanges();
            if (this.OperationResult == 0)
                this.OperationResult = 1;
        }
        /// <summary>
        /// The entity is loaded first because Entity Framework's Remove needs an attached instance.
        /// A missing code throws from Single.
        /// </summary>
        public void Delete(int id)
        {
            var targetObj = this.dbContext.PasswordPolicies.Single(p => p.PasswordPolicyCode == id);
            this.dbContext.PasswordPolicies.Remove(targetObj);
            this.OperationResult = this.dbContext.SaveChanges();
        }
    }
}
