/*
 * Reads and writes system menu records, and issues new keys for menus, privileges, privilege
 * actions, email templates and privilege end points. It works through an Entity Framework context
 * that each instance creates in its constructor and releases in Dispose, so every instance should
 * be disposed after use. Reads either map whole entities with AutoMapper or project chosen columns
 * inside the query. Most new keys are the current maximum plus one, taken in a query separate from
 * the insert that uses them. Write methods store the SaveChanges row count in the inherited
 * OperationResult.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using AutoMapper;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using DALTATOArchitectureBase.ExtensionMethods;
using DAL.Base45;

namespace BLL.Common
{
    public class SystemMenuRepository : BaseRepository, IRepository<SystemMenuModel, int>
    {
        /// <summary>
        /// Set once the context has been released, so a repeated Dispose call leaves it alone.
        /// </summary>
        private bool disposed = false;
        private readonly CommonEntities dbContext;

        public SystemMenuRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            this.dbContext = new CommonEntities(connectionString);
        }

        /// <summary>
        /// Releases the context only when disposing is true, but marks the instance disposed in
        /// either case.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    dbContext.Dispose();
                }
            }
            this.disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Lowercases the stored names but not the arguments, so callers must pass lowercase names
        /// to get a match. Three levels of parent menus are loaded eagerly so the mapped model can
        /// carry its ancestry.
        /// </summary>
        public SystemMenuModel GetSystemMenu(string controllerName, string actionName)
        {
            return Mapper.Map<SystemMenu, SystemMenuModel>(dbContext.SystemMenus.Where(x => x.ControllerName.ToLower() == controllerName && x.ActionName.ToLower() == actionName)
                .Include(x => x.ParentSystemMenu.ParentSystemMenu.ParentSystemMenu)
                .FirstOrDefault());
        }

        /// <summary>
        /// Among this controller's menus shown on the privilege page, the one with the highest
        /// SystemMenuCode wins; for example, codes 12 and 30 give 30.
        /// </summary>
        public SystemMenuModel GetSystemMenu(string controllerName)
        {
            return Mapper.Map<SystemMenu, SystemMenuModel>(dbContext.SystemMenus.Where(x => x.ControllerName.ToLower() == controllerName && x.ShowInPrivilegePage)
                .Include(x => x.ParentSystemMenu.ParentSystemMenu.ParentSystemMenu)
                .OrderByDescending(x => x.SystemMenuCode)
                .FirstOrDefault());
        }

        /// <summary>
        /// Loads only the menu row, with no parents or module links included.
        /// </summary>
        public SystemMenuModel GetSystemMenu(int menuCode)
        {
            return Mapper.Map<SystemMenu, SystemMenuModel>(dbContext.SystemMenus.FirstOrDefault(p => p.SystemMenuCode == menuCode));
        }
        public List<SystemMenuModel> GetAll()
        {
            return Mapper.Map<List<SystemMenu>, List<SystemMenuModel>>(dbContext.SystemMenus.ToList());
        }

        /// <summary>
        /// Only these five columns are selected in SQL; all other model fields keep their defaults.
        /// </summary>
        public List<SystemMenuModel> GetSystemMenuDetails()
        {

            return dbContext.SystemMenus.Select(p => new SystemMenuModel
            {
                SystemMenuCode = p.SystemMenuCode,
                Arabic_Name = p.Arabic_Name,
                Name = p.Name,
                IsVisible = p.IsVisible,
                ShowInPrivilegePage = p.ShowInPrivilegePage
            }).ToList();

        }

        /// <summary>
        /// A menu qualifies when at least one of its module links has a code in appModuleCodes.
        /// WhereIf adds the limitedChoices filter only when that list is non-null and non-empty, so
        /// null or empty means no restriction. For example, modules {3} with choices {10, 12}
        /// return only menus 10 and 12 that are linked to module 3. ParentName is chosen by the
        /// repository language inside the query.
        /// </summary>
        public List<SystemMenuModel> GetSystemMenuByModuelDetails(List<int> appModuleCodes, List<int> limitedChoices = null)
        {

            return dbContext.SystemMenus.Where(
                p => p.SystemMenuModules.Where(x => appModuleCodes.Contains(x.AppModuleCode)).Select(x => x.SystemMenuCode).Contains(p.SystemMenuCode))
                .WhereIf(limitedChoices != null && limitedChoices.Any(), p => limitedChoices.Contains(p.SystemMenuCode))
                .Select(p => new SystemMenuModel
                {
                    SystemMenuCode = p.SystemMenuCode,
                    Arabic_Name = p.Arabic_Name,
                    Name = p.Name,
                    Sequence = p.Sequence,
                    IsVisible = p.IsVisible,
                    ShowInPrivilegePage = p.ShowInPrivilegePage,
                    ParentName = LanguageId == Languages.Arabic ? p.ParentSystemMenu.Arabic_Name : p.ParentSystemMenu.Name
                }).ToList();

        }

        /// <summary>
        /// Same module filter and projection as the method above, with no limit on menu codes.
        /// </summary>
        public List<SystemMenuModel> GetSystemMenuByListModuelDetails(List<int> appModuleCode)
        {

            return dbContext.SystemMenus.Where(
                p => p.SystemMenuModules.Where(x => appModuleCode.Contains(x.AppModuleCode)).Select(x => x.SystemMenuCode).Contains(p.SystemMenuCode))
                .Select(p => new SystemMenuModel
                {
                    SystemMenuCode = p.SystemMenuCode,
                    Arabic_Name = p.Arabic_Name,
                    Name = p.Name,
                    Sequence = p.Sequence,
                    IsVisible = p.IsVisible,
                    ShowInPrivilegePage = p.ShowInPrivilegePage,
                    ParentName = LanguageId == Languages.Arabic ? p.ParentSystemMenu.Arabic_Name : p.ParentSystemMenu.Name
                }).ToList();

        }

        /// <summary>
        /// Includes the module links so the mapped model carries them.
        /// </summary>
        public SystemMenuModel GetById(int id)
        {
            return Mapper.Map<SystemMenu, SystemMenuModel>(dbContext.SystemMenus.Where(p => p.SystemMenuCode == id).Include(p => p.SystemMenuModules).FirstOrDefault());
        }

        public int Add(SystemMenuModel model)
        {
            // The key is set before mapping so the entity carries it; if the highest stored code
            // is 40, the new menu gets 41.
            model.SystemMenuCode = GetMaxSystemMenuCode();
            SystemMenu systemMenu = Mapper.Map<SystemMenuModel, SystemMenu>(model);
            dbContext.SystemMenus.Add(systemMenu);
            OperationResult = dbContext.SaveChanges();
            return systemMenu.SystemMenuCode;
        }

        public int SystemMenuModuleCode(int systemMenuCode, int appModuleCode)
        {
            // SingleOrDefault yields 0 when no link exists and throws when more than one matches.
            return dbContext.SystemMenuModules.Where(p => p.SystemMenuCode == systemMenuCode && p.AppModuleCode == appModuleCode).Select(p => p.SystemMenuModuleCode).SingleOrDefault();
        }

        public int GetMaxSystemMenuCode()
        {
            return dbContext.SystemMenus.Select(p => p.SystemMenuCode).Max() + 1;
        }
        public void Edit(SystemMenuModel model)
        {
            // Single throws when the code does not exist. The links are included so the removal
            // below sees all of them.
            SystemMenu entry = dbContext.SystemMenus
                .Include(p => p.SystemMenuModules)
                .Single(p => p.SystemMenuCode == model.SystemMenuCode);

            // Copies the model's scalar values onto the tracked entity by matching property names.
            dbContext.Entry(entry).CurrentValues.SetValues(model);
            // Drops the stored links so that the model's list fully replaces them.
            dbContext.SystemMenuModules.RemoveRange(entry.SystemMenuModules.Where(p => p.SystemMenuCode == model.SystemMenuCode));

            // model.SystemMenuModules must not be null, or this loop throws.
            foreach (var detail in model.SystemMenuModules)
            {

                var systemMenuModule = Mapper.Map<SystemMenuModuleModel, SystemMenuModule>(detail);
                entry.SystemMenuModules.Add(systemMenuModule);
            }

            dbContext.ChangeTracker.DetectChanges();
            OperationResult = dbContext.SaveChanges();
            // SaveChanges returns 0 when nothing differed; substituting 1 keeps OperationResult
            // nonzero for an edit that matched the stored values.
            if (OperationResult == 0)
            {
                OperationResult = 1;
            }
        }

        public void Delete(int id)
        {
        }

        /// <summary>
        /// Get acquire the max item in the sequnce field
        /// </summary>
        /// <param name="id">parent menu code</param>
        /// <returns></returns>
        public int GetSequence(int id)
        {
            // Sequence is nullable, so a parent with no children yields null and then 0; children
            // with sequences 1, 2 and 5 yield 5.
            return dbContext.SystemMenus.Where(p => p.ParentID == id).Max(p => p.Sequence) ?? 0;
        }

        public int GetNewPrivilegeId(int appModulesPrivilegeStart, int appModulesPrivilegeEnd)
        {
            // Both bounds are exclusive; with start 1000, end 2000 and IDs 1001 to 1010 stored,
            // the result is 1011.
            return dbContext.SecurityPrivileges.Where(p => p.ID > appModulesPrivilegeStart && p.ID < appModulesPrivilegeEnd).Max(p => p.ID) + 1;
        }

        public int GetNewSecurityPrivilegeActionsId()
        {
            return dbContext.SecurityPrivilegeActions.Max(p => p.ID) + 1;

        }

        public int SaveSecurityPrivilege(List<SecurityPrivilegeModel> model)
        {
            List<SecurityPrivilege> securityPrivilege = Mapper.Map<List<SecurityPrivilegeModel>, List<SecurityPrivilege>>(model);
            dbContext.SecurityPrivileges.AddRange(securityPrivilege);
            OperationResult = dbContext.SaveChanges();
            return OperationResult;
        }

        public int GetNewEmailTemplateTypeCode()
        {
            return dbContext.EmailTemplateTypes.Max(p => p.EmailTemplateTypeCode) + 1;
        }

        public int GetNewEmailTemplateCode()
        {
            return dbContext.EmailTemplates.Max(p => p.EmailTemplateCode) + 1;
        }

        public int GetMaxSecurityPrivEndPointId()
        {
            string query = string.Format(@"SELECT MAX(Id) FROM SecurityPrivilegeEndPoints");

            // Runs through Dapper on the base connection string instead of the context, then adds
            // one to the maximum.
            return DapperDataLayer.Query<int>(ConnectionString, query, null).FirstOrDefault() + 1;
        }


        public int GetSecurityPrivEndPointsDetailId()
        {
            string query = string.Format(@"SELECT MAX(Id) FROM SecurityPrivilegeEndPointsDetails");

            // Same maximum-plus-one query as above, against the details table.
            return DapperDataLayer.Query<int>(ConnectionString, query, null).FirstOrDefault() + 1;
        }
    }
}
