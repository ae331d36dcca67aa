/*
 * Provides listing, searching, duplicate checks and create, update and delete operations for
 * security groups, reading and writing through an Entity Framework context and mapping entities to
 * models with AutoMapper. Each instance creates its own context from the connection string and
 * releases it in Dispose. Every query and save in the instance uses that one context, so entities
 * loaded in one call stay tracked for later calls. Writes store a SaveChanges count, or a negative
 * refusal code from Delete, in the inherited OperationResult. When a model is marked default, Add
 * and Edit clear IsDefault on the other groups in the same save.
 */
using AutoMapper;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using System.Data.Entity;
using EntityState = System.Data.Entity.EntityState;
using DALTATOArchitectureBase.Paging;

namespace BLL.Common
{
    public class SecurityGroupRepository : BaseRepository, IRepository<Models.Common.SecurityGroupModel, int>, IDisposable
    {
        private bool disposed = false;
        /// <summary>
        /// Owned by this repository and disposed with it; callers must dispose the repository to
        /// release the connection.
        /// </summary>
        private readonly DAL.Common.CommonEntities dbContext;

        public SecurityGroupRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {

            this.dbContext = new DAL.Common.CommonEntities(connectionString);
        }

        /// <summary>
        /// The disposed flag is set even when disposing is false, so any later call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
                if (disposing)
                    this.dbContext.Dispose();
            this.disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        public List<SecurityGroupModel> GetAll()
        {
            // Only editable groups are returned; the userCode overloads below can also include
            // non-editable ones.
            var returnList = dbContext.SecurityGroups.Where(p => p.IsEditable).ToList();

            return Mapper.Map<List<SecurityGroup>, List<SecurityGroupModel>>(returnList);
        }
        public List<SecurityGroupModel> GetGroupsBySecurityUserList(List<int> userCodes)
        {
            // A group is included when at least one of its users has a code in the list, so an
            // empty list yields an empty result.
            var returnList = dbContext.SecurityGroups.Where(p => p.SecurityUsers.Any(x => userCodes.Contains(x.SecurityUserCode))).ToList();

            return Mapper.Map<List<SecurityGroup>, List<SecurityGroupModel>>(returnList);
        }

        public PagingResult<SecurityGroupModel> GetAll(QuickSearchModel search, int userCode, PagingRequest pagingRequest)
        {
            // User code 1 skips the editable filter and sees every group; any other code sees only
            // editable groups.
            var query = dbContext.SecurityGroups.Where(p => p.IsEditable || userCode == 1).AsQueryable();
            // The search is applied only when the quick-search flag is set and the text is
            // non-empty; otherwise all rows passing the first filter are paged.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                query = ApplayQuickSearch(search, query);
            }
            // Paging runs on the query before mapping, so only the requested page is loaded and
            // then mapped with its paging data.
            return Mapper.Map<PagingResult<SecurityGroup>, PagingResult<SecurityGroupModel>>(query.ToPagingResult(pagingRequest));
        }

        private IQueryable<SecurityGroup> ApplayQuickSearch(QuickSearchModel search, IQueryable<SecurityGroup> query)
        {
            // A group matches when either its Arabic name or its name contains the search text as
            // a substring.
            query = query.Where(p => p.Arabic_Name.Contains(search.SrchQuickSearch) || p.Name.Contains(search.SrchQuickSearch));

            return query;
        }

        public bool CheckDuplicatedSecurityGroupLevelAndGenralType(SecurityGroupModel model)
        {
            // When the model already has a code, its own group is excluded so saving it never
            // collides with itself; a new model is compared against every group, all loaded into
            // memory with their levels and general types.
            var allGroups = dbContext.SecurityGroups.Include(s => s.SecurityGrouplevels).Include(s => s.SecurityGroupGeneralTypes).Where(p => !model.SecurityGroupCode.HasValue || p.SecurityGroupCode != model.SecurityGroupCode).ToList();
            foreach (var item in allGroups)
            {
                // A clash needs both a shared level and a shared general type: another group with
                // levels {1,2} and types {5}, checked against a model with level 2 and type 7,
                // sets flag but not flag2, so it is not a duplicate.
                bool flag = item.SecurityGrouplevels.Any(z => model.SecurityGrouplevels.Any(y => y.LevelCode == z.LevelCode));
                bool flag2 = item.SecurityGroupGeneralTypes.Any(z => model.SecurityGroupGeneralTypes.Any(y => y.GeneralTypeCode == z.GeneralTypeCode));
                if (flag && flag2)
                {
                    return true;
                }

            }

            return false;
        }




        public List<SecurityGroupModel> GetAll(int userCode)
        {
            return Mapper.Map<List<SecurityGroup>, List<SecurityGroupModel>>(dbContext.SecurityGroups.Where(p => p.IsEditable || userCode == 1).ToList());
        }

        /// <summary>
        /// Gets the by id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>SecurityGroupModel.</returns>
        public SecurityGroupModel GetById(int id)
        {
            // Single throws unless exactly one group has this code; the includes load the child
            // collections so the mapped model carries them.
            var returnModel = dbContext.SecurityGroups
                .Include(p => p.AC_SecurityGroupExportAuthority)
                .Include(p => p.AC_SecurityGroupLevel)
                .Include(p => p.AC_SecurityGroupTransType)
                .Include(p => p.SecurityGrouplevels)
                .Include(p => p.SecurityGroupGeneralTypes)
                .Single(p => p.SecurityGroupCode == id);


            return Mapper.Map<SecurityGroup, SecurityGroupModel>(returnModel);
        }

        /// <summary>
        /// Adds to dbContext.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns>System.Int32.</returns>
        public int Add(SecurityGroupModel model)
        {
            // The cleared flags are only marked modified here, so they are saved together with the
            // new group by the single SaveChanges below.
            if (model.IsDefault)
            {
                foreach (var item in dbContext.SecurityGroups.Where(p => p.IsDefault))
                {
                    item.IsDefault = false;
                    dbContext.Entry(item).State = EntityState.Modified;
                }
            }
            var securityGroup = Mapper.Map<SecurityGroupModel, SecurityGroup>(model);
            // Nulling the navigation keeps a mapped policy object from being added to the context
            // as part of the new group.
            securityGroup.PasswordPolicy = null;
            dbContext.SecurityGroups.Add(securityGroup);
            OperationResult = dbContext.SaveChanges();
            // The key is read after SaveChanges, once the saved group has been given its code.
            return securityGroup.SecurityGroupCode;
        }

        /// <summary>
        /// Edits the model.
        /// </summary>
        /// <param name="model">The model.</param>
        public void Edit(SecurityGroupModel model)
        {
            if (model.IsDefault)
            {
                // Excludes the group being edited, so it keeps IsDefault while every other default
                // group loses it.
                foreach (var item in dbContext.SecurityGroups.Where(p => p.IsDefault && p.SecurityGroupCode != model.SecurityGroupCode))
                {
                    item.IsDefault = false;
                    dbContext.Entry(item).State = EntityState.Modified;
                }
            }



            // The group is loaded with its child collections so the removals below act on tracked
            // rows.
            var securityGroup = dbContext.SecurityGroups
                .Include(p => p.AC_SecurityGroupTransType)
                .Include(p => p.AC_SecurityGroupLevel)
                .Include(p => p.AC_SecurityGroupExportAuthority)
                .Include(p => p.SecurityGrouplevels)
                .Include(p => p.SecurityGroupGeneralTypes)
                .Single(p => p.SecurityGroupCode == model.SecurityGroupCode);

            // Copies the model's matching scalar properties onto the tracked entity; child
            // collections are rebuilt separately below.
            dbContext.Entry(securityGroup).CurrentValues.SetValues(model);
            dbContext.Entry(securityGroup).State = EntityState.Modified;
            // Each child collection is replaced entirely: existing rows are removed, then one row
            // is added per model item, so an empty model collection leaves the group with none.
            dbContext.AC_SecurityGroupExportAuthority.RemoveRange(securityGroup.AC_SecurityGroupExportAuthority.Where(p => p.SecurityGroupCode == model.SecurityGroupCode));
            foreach (var item in model.SecurityGroupExportAuthority)
            {
                var securityGroupExport = Mapper.Map<SecurityGroupExportAuthorityModel, AC_SecurityGroupExportAuthority>(item);
                securityGroup.AC_SecurityGroupExportAuthority.Add(securityGroupExport);
            }
            dbContext.AC_SecurityGroupLevel.RemoveRange(securityGroup.AC_SecurityGroupLevel.Where(p => p.SecurityGroupCode == model.SecurityGroupCode));
            foreach (var item in model.SecurityGroupLevel)
            {
                var securityGroupLevel = Mapper.Map<SecurityGroupLevelModel, AC_SecurityGroupLevel>(item);
                securityGroup.AC_SecurityGroupLevel.Add(securityGroupLevel);
            }
            dbContext.AC_SecurityGroupTransType.RemoveRange(securityGroup.AC_SecurityGroupTransType.Where(p => p.SecurityGroupCode == model.SecurityGroupCode));
            foreach (var item in model.SecurityGroupTransType)
            {
                var securityGroupTransType = Mapper.Map<SecurityGroupTransTypeModel, AC_SecurityGroupTransType>(item);
                securityGroup.AC_SecurityGroupTransType.Add(securityGroupTransType);
            }
            dbContext.SecurityGrouplevels.RemoveRange(securityGroup.SecurityGrouplevels.Where(p => p.SecurityGroupCode == model.SecurityGroupCode));
            foreach (var item in model.SecurityGrouplevels)
            {
                var securityGroupLevel = Mapper.Map<SecurityGrouplevelsModel, SecurityGrouplevel>(item);
                securityGroup.SecurityGrouplevels.Add(securityGroupLevel);
            }
            dbContext.SecurityGroupGeneralTypes.RemoveRange(securityGroup.SecurityGroupGeneralTypes.Where(p => p.SecurityGroupCode == model.SecurityGroupCode));
            foreach (var item in model.SecurityGroupGeneralTypes)
            {
                var securityGroupGeneralType = Mapper.Map<SecurityGroupGeneralTypeModel, SecurityGroupGeneralType>(item);
                securityGroup.SecurityGroupGeneralTypes.Add(securityGroupGeneralType);
            }



            // Scans the tracked graph so rows added through the navigation collections are picked
            // up as inserts.
            dbContext.ChangeTracker.DetectChanges();
            OperationResult = dbContext.SaveChanges();
            // An edit that changes nothing still reports 1 instead of 0.
            if (OperationResult == 0)
            {
                OperationResult = 1;
            }
        }

        /// <summary>
        /// Deletes the specified identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public void Delete(int id)
        {

            // Throws when no group has this code.
            var securityGroup = dbContext.SecurityGroups.Single(p => p.SecurityGroupCode == id);
            if (securityGroup.IsDefault)
            {
                // Default groups are refused with -2, and nothing is removed.
                OperationResult = -2;
                return;
            }
            // Counts the assigned users in the database without loading them; any assigned user
            // refuses the delete with -1.
            if (dbContext.Entry(securityGroup).Collection(b => b.SecurityUsers).Query().Count() > 0)
            {
                OperationResult = -1;
                return;
            }

            // Dependent rows are queued for removal first so they are saved together with the
            // group in one SaveChanges.
            dbContext.SecurityGroupDetails.RemoveRange(dbContext.SecurityGroupDetails.Where(p => p.SecurityGroupID == id));

            dbContext.AC_SecurityGroupLevel.RemoveRange(dbContext.AC_SecurityGroupLevel.Where(p => p.SecurityGroupCode == id));
            dbContext.AC_SecurityGroupExportAuthority.RemoveRange(dbContext.AC_SecurityGroupExportAuthority.Where(p => p.SecurityGroupCode == id));
            dbContext.AC_SecurityGroupTransType.RemoveRange(dbContext.AC_SecurityGroupTransType.Where(p => p.SecurityGroupCode == id));
            dbContext.SecurityGrouplevels.RemoveRange(securityGroup.SecurityGrouplevels.Where(p => p.SecurityGroupCode == id));
            dbContext.SecurityGroupGeneralTypes.RemoveRange(securityGroup.SecurityGroupGeneralTypes.Where(p => p.SecurityGroupCode == id));
            dbContext.SecurityGroups.Remove(securityGroup);
            OperationResult = dbContext.SaveChanges();
        }
        public List<SecurityGroupModel> GetSecurityGroups(int userCode)
        {
            // Only the code and both names are projected; every other model property keeps its
            // default value.
            var result = dbContext.SecurityGroups.Where(p => p.IsEditable || userCode == 1)

                .Select(s => new SecurityGroupModel
                {
                    SecurityGroupCode = s.SecurityGroupCode,

                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name,
                })
                .ToList();
            return result;
        }

        public bool CheckDefaultGroup(SecurityGroupModel model)
        {
            // True when some other group is already the default.
            return dbContext.SecurityGroups.Any(p => p.IsDefault && p.SecurityGroupCode != model.SecurityGroupCode);
        }
    }
}
