/*
 * Maintains employee groups and their member links through an Entity Framework context that each
 * instance creates and releases in Dispose. Add and Edit allow at most one default group and
 * report a refused change as -2 in OperationResult; other writes store the SaveChanges row count
 * there. Delete and SaveEmployeesGroup also remove the group's link rows in the same save.
 * GetEmployees builds a selection list for one group and reads a configuration value that decides
 * whether employees already in another group are offered.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using AutoMapper;
using BLL.Common;
using BLL.Base;
using DAL.Personal;
using Models.Attendance;
using Models.Base;
using Models.Personal;
using DALTATOArchitectureBase.ExtensionMethods;
using DALTATOArchitectureBase.Paging;

namespace BLL.Personal
{
    public class EmployeeGroupRepositry : BaseRepository, IRepository<EmployeeGroupModel, int>
    {
        private bool _disposed = false;
        private readonly PersonalEntities _dbContext;

        public EmployeeGroupRepositry(string connectionString, Languages languageId)
            : base(connectionString, languageId)
        {
            _dbContext = new PersonalEntities(connectionString);
        }

        public int Add(EmployeeGroupModel model)
        {
            var employeeGroup = Mapper.Map<EmployeeGroupModel, EmployeeGroup>(model);
            // If a default group already exists and the new one is also default, nothing is saved
            // and -2 is both returned and left in OperationResult.
            if (_dbContext.EmployeeGroups.Where(s => s.IsDefault == true).Count() > 0 && model.IsDefault == true)
            {
                return OperationResult = -2;
            }
            _dbContext.EmployeeGroups.Add(employeeGroup);
            OperationResult = _dbContext.SaveChanges();
            // The key is read after SaveChanges, so a key filled in by the store during the save
            // is present in the returned value.
            return employeeGroup.EmployeeGroupCode;
        }

        public void Delete(int id)
        {
            // Link rows and the group are removed in one SaveChanges, so no link is left behind
            // for a deleted group; a group with three members gives an OperationResult of 4.
            IQueryable<EmployeeGroup> objEmployeeGroup = _dbContext.EmployeeGroups.Where(p => p.EmployeeGroupCode == id);
            List<Employee_EmployeeGroup> objEmployee_EmployeeGroup = _dbContext.Employee_EmployeeGroup.Where(p => p.EmployeeGroupCode == id).ToList();
            _dbContext.Employee_EmployeeGroup.RemoveRange(objEmployee_EmployeeGroup);
            _dbContext.EmployeeGroups.RemoveRange(objEmployeeGroup);
            OperationResult = _dbContext.SaveChanges();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    this._dbContext.Dispose();
                }
            }

            this._disposed = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void Edit(EmployeeGroupModel model)
        {
            // Single throws if no group has the model's code, so Edit fails before any check.
            var current = _dbContext.EmployeeGroups.Single(p => p.EmployeeGroupCode == model.EmployeeGroupCode);
            // The group being edited is left out of the count, so saving the current default again
            // as default is allowed, while making a second group default sets -2 and saves
            // nothing.
            if (_dbContext.EmployeeGroups.Where(s => s.IsDefault == true && s.EmployeeGroupCode != model.EmployeeGroupCode).Count() > 0 && model.IsDefault == true)
            {
                OperationResult = -2;
                return;

            }
            // SetValues copies properties from the model onto the tracked entity by matching name.
            _dbContext.Entry(current).CurrentValues.SetValues(model);
            _dbContext.Entry(current).State = EntityState.Modified;
            OperationResult = _dbContext.SaveChanges();
        }

        public PagingResult<EmployeeGroupModel> GetAllEmployeeGroup(EmployeeSearch search, PagingRequest pagingRequest)
        {
            // WhereIf adds the name filter only for a quick search, matching either name field;
            // the projection and paging then run on the filtered query.
            return _dbContext.EmployeeGroups
                .WhereIf(search.IsQuickSearch, p => p.Arabic_Name.Contains(search.SrchQuickSearch) ||
                        p.Name.Contains(search.SrchQuickSearch))
                .Select(s => new EmployeeGroupModel
                {
                    EmployeeGroupCode = s.EmployeeGroupCode,
                    Arabic_Name = s.Arabic_Name,
                    Name = s.Name,
                    IsDefault = s.IsDefault
                }).ToPagingResult(pagingRequest);
        }

        /// <summary>
        /// Get all Employees Base on EmployeeGroupCode
        /// </summary>
        public List<EmployeeModel> GetEmployees(int? employeeGroupCode)
        {
            // Employees already linked to this group come back with IsSelected true.
            var listEmployee_EmployeeGroup = _dbContext.Employee_EmployeeGroup.
                                                Where(p => p.EmployeeGroupCode == employeeGroupCode).Select(p => p.EmployeeCode).ToList();
            // Employees linked to any other group; an employee in this group and another one is in
            // both lists.
            var listEmployee_NotSelect = _dbContext.Employee_EmployeeGroup.Where(p => p.EmployeeGroupCode != employeeGroupCode)
                                                .Select(p => p.EmployeeCode).ToList();
            var systemConfig = new ConfigParameterRepository(ConnectionString, Languages.English);
            // When this setting is false, everyone in the second list is left out; an employee in
            // group 2 only is hidden when group 5 is viewed, and with the setting true is shown
            // unselected.
            bool IsAddEmployeeToMoreThanOneGroup = Convert.ToBoolean(
                systemConfig.GetById("IsAddEmployeeToMoreThanOneGroup").ConfigValue);
            return _dbContext.Employees
                .WhereIf(!IsAddEmployeeToMoreThanOneGroup,p=>!listEmployee_NotSelect.Contains(p.EmployeeCode))
                .Select(s => new EmployeeModel
            {
                Arabic_Name = s.Arabic_Name,
                Name = s.Name,
                EmployeeCode = s.EmployeeCode,
                IsSelected = listEmployee_EmployeeGroup.Contains(s.EmployeeCode)
            }).ToList();
        }

        public List<EmployeeGroupModel> GetAll()
        {
            return Mapper.Map<List<EmployeeGroup>, List<EmployeeGroupModel>>(_dbContext.EmployeeGroups.ToList());
        }

        public EmployeeGroupModel GetById(int id)
        {
            return Mapper.Map<EmployeeGroup, EmployeeGroupModel>(_dbContext.EmployeeGroups.Single(p => p.EmployeeGroupCode == id));
        }
        public int SaveEmployeesGroup(List<Employee_EmployeeGroupModel> listEmployee)
        {
            // The group comes from the first item, so the list must not be empty, or indexing
            // throws before anything changes.
            int employeeGroupCode = listEmployee[0].EmployeeGroupCode;
            var objEmployee_EmployeeGroup = Mapper.Map<List<Employee_EmployeeGroupModel>, List<Employee_EmployeeGroup>>(listEmployee);
            var currentEmployee_EmployeeGroup = _dbContext.Employee_EmployeeGroup.Where(p => p.EmployeeGroupCode == employeeGroupCode);
            // All existing links of the group are removed and the new list added in one save, so
            // the list replaces the group's membership; the result counts removed plus added rows.
            _dbContext.Employee_EmployeeGroup.RemoveRange(currentEmployee_EmployeeGroup);
            _dbContext.Employee_EmployeeGroup.AddRange(objEmployee_EmployeeGroup);
            OperationResult = _dbContext.SaveChanges();
            return this.OperationResult;
        }
    }
}
