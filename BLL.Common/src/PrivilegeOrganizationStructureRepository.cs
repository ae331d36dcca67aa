/*
 * Keeps a per-user set of employee overrides in UserEmployeeOrganizations: rows with Status 0
 * exclude an employee from the user's own employee set, and rows with Status 1 add an employee
 * from outside it. GetUserEmployeeOrganization loads the candidates for one mode through
 * GetUserEmployeePrivilege and marks IsSelected from those rows. SaveUserEmployeeOrganization adds
 * new rows and removes stale ones for both statuses, then commits everything in one SaveChanges.
 * The repository creates its own CommonEntities context in the constructor and releases it in
 * Dispose, so every call must come before disposal.
 */
using AutoMapper;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using Models.Personal;
using System;
using System.Collections.Generic;
using System.Linq;
using DALTATOArchitectureBase.ExtensionMethods;

namespace BLL.Common
{
    public class PrivilegeOrganizationStructureRepository : BaseRepository
    {
        /// <summary>
        /// Guards Dispose so the context is released at most once.
        /// </summary>
        private bool disposed = false;
        private readonly CommonEntities dbContext;

        #region Constructors
        public PrivilegeOrganizationStructureRepository(string connectionString, Languages language) : base(connectionString, language)
        {
            // The context is opened from the same connection string given to the base class, and
            // this repository owns it.
            dbContext = new CommonEntities(connectionString);
        }
        #endregion


        #region Dispose
        /// <summary>
        /// Only the first call with disposing true disposes the context; any later call does
        /// nothing.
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
            // The flag is set even when disposing is false, so a later Dispose(true) will not
            // release the context.
            this.disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion


        #region Repository Methods
        /// <summary>
        /// Returns the candidates for the mode set in search.OutOrganization, each with IsSelected
        /// set. Example: in-organization mode, candidates 5 and 7, and a Status 0 row for 7; then 5
        /// is selected and 7 is not.
        /// </summary>
        public List<EmployeeModel> GetUserEmployeeOrganization(PrivilegeOrganizationSearch search)
        {
            //Get All Users Employee With Privilige to current loged user
            var userEmployees = GetUserEmployeePrivilege(search);

            // Get Employees Excluded In Organization By User Code
            var userEmployeeOrg = (dbContext.UserEmployeeOrganizations.Where(x => x.UserCode == search.UserId)).ToList();
            // The rows are loaded once and split in memory by Status, so one query serves both
            // modes.
            List<int> employeeCodes = userEmployeeOrg.Where(x => x.Status == 0).Select(x => x.EmployeeCode).ToList();

            // Get Employee From Out Organization By User Code
            List<int> employeeOutOrgCodes = userEmployeeOrg.Where(x => x.Status == 1).Select(x => x.EmployeeCode).ToList();

            // In-organization mode selects by default and clears employees with an exclusion row.
            // Out-of-organization mode starts unselected and selects only employees with a Status
            // 1 row.
            userEmployees.ForEach(x =>
            {
                if (!search.OutOrganization)
                {
                    x.IsSelected = true;
                    if (employeeCodes.Contains(x.EmployeeCode))
                        x.IsSelected = false;
                }
                else
                {
                    x.IsSelected = false;
                    if (employeeOutOrgCodes.Contains(x.EmployeeCode))
                        x.IsSelected = true;
                }
            });

            return userEmployees;
        }


        /// <summary>
        /// Builds one query over Employees, run at ToList. The current employee
        /// (search.EmployeeCode) is dropped, and results stay within search.UserLocations. A null
        /// LocationCode or an empty DivisionCode means no filter. Department and section filters
        /// use DepartmentCode and SectionCode in in-organization mode, and the OutOrg codes
        /// otherwise. Names come in Arabic or default form by LanguageId.
        /// </summary>
        private List<EmployeeModel> GetUserEmployeePrivilege(PrivilegeOrganizationSearch search)
        {
            var userEmployees = dbContext.Employees
                .WhereIf(!search.OutOrganization, p => search.UserEmployees.Contains(p.EmployeeCode))
                .WhereIf(search.OutOrganization, p => !search.UserEmployees.Contains(p.EmployeeCode))
                .Where(p => p.EmployeeCode != search.EmployeeCode)
                .Where(p => search.UserLocations.Contains(p.LocationCode.Value))
                .Where(p => !search.LocationCode.HasValue || search.LocationCode == p.LocationCode)
                .Where(p => string.IsNullOrEmpty(search.DivisionCode) || search.DivisionCode == p.DivisionCode)
                .Where(p => search.OutOrganization || (string.IsNullOrEmpty(search.DepartmentCode) || search.DepartmentCode == p.DepartmentCode))
                .Where(p => search.OutOrganization || (string.IsNullOrEmpty(search.SectionCode) || search.SectionCode == p.SectionCode))
                .Where(p => !search.OutOrganization || (string.IsNullOrEmpty(search.DepartmentOutOrgCode) || search.DepartmentOutOrgCode == p.DepartmentCode))
                .Where(p => !search.OutOrganization || (string.IsNullOrEmpty(search.SectionOutOrgCode) || search.SectionOutOrgCode == p.SectionCode))
                .Select(
                    s => new EmployeeModel()
                    {
                        EmployeeCode = s.EmployeeCode,
                        LocationCode = s.LocationCode,
                        UserFullName = LanguageId == Languages.Arabic ? s.Arabic_Name : s.Name,
                        SectionName = LanguageId == Languages.Arabic ? s.Section.Arabic_Name : s.Section.Name
                    }).ToList();

            return userEmployees;
        }

        /// <summary>
        /// Returns the user's rows of both statuses, mapped through the static AutoMapper Mapper,
        /// which must already have this mapping configured.
        /// </summary>
        public List<UserEmployeeOrganizationModel> GetUserEmployeeOrganizationByUserCode(int userCode)
        {
            var result = Mapper.Map<List<DAL.Common.UserEmployeeOrganization>, List<UserEmployeeOrganizationModel>>((dbContext.UserEmployeeOrganizations.Where(x => x.UserCode == userCode)).ToList());
              
            return result;
        }

        /// <summary>
        /// Changes its arguments: Status is overwritten on every item of both lists, and
        /// search.OutOrganization is left true when the method returns.
        /// </summary>
        public void SaveUserEmployeeOrganization(List<UserEmployeeOrganizationModel> userEmployeeExcludeInOrgList, List<UserEmployeeOrganizationModel> userEmployeesFromOutOrgList, PrivilegeOrganizationSearch search)
        {
            // Status is set before mapping so that the inserted entities carry 0.
            userEmployeeExcludeInOrgList.ForEach(x=> { x.Status = 0; }); // EmployeeUser Excluded In Organization Status => 0 
            var userEmployeeOrgEmp = (dbContext.UserEmployeeOrganizations.Where(x => x.UserCode == search.UserId && x.Status == 0)).ToList();

            //Check Old UserEmployeeExecludeOrg incase add user from out org
            List<int> oldExecludeEmpLst = userEmployeeOrgEmp.Select(x => x.EmployeeCode).ToList();
            // Only employees with no existing Status 0 row are inserted, so rows are not
            // duplicated. Example: existing rows for 3 and 4 and an incoming list of 4 and 6
            // insert only 6.
            List<DAL.Common.UserEmployeeOrganization> userEmployeeExecludeInOrgModelLst = Mapper.Map<List<UserEmployeeOrganizationModel>, List<DAL.Common.UserEmployeeOrganization>>(userEmployeeExcludeInOrgList.Where(x => !oldExecludeEmpLst.Contains(x.EmployeeCode)).ToList());

            //Add Excluded Employees In Organization
            dbContext.UserEmployeeOrganizations.AddRange(userEmployeeExecludeInOrgModelLst); 


            // Switching the mode makes GetUserEmployeePrivilege return the in-organization
            // employees that the removal below checks against.
            search.OutOrganization = false;
            //userEmployeeExcludeInOrgLst Contains :  (Employee Already Has Privilege To User) And Previous Old Employee Out Organization Have To Delete From DataBase, assum user want to get employee from utout organization 
            var userEmployeesOrg = GetUserEmployeePrivilege(search);//Employee In Organization
            List<int> employeeCodes = userEmployeesOrg.Select(x => x.EmployeeCode).ToList();
            List<int> employeeCodeExcluded = userEmployeeExcludeInOrgList.Select(x => x.EmployeeCode).ToList();

            //Remove From DataBase: Employee Already Has Privilege
            List<DAL.Common.UserEmployeeOrganization> userEmployeeExcludeInOrg = userEmployeeOrgEmp.Where(x => employeeCodes.Contains(x.EmployeeCode) && !employeeCodeExcluded.Contains(x.EmployeeCode)).ToList();
            // Removes old exclusions for employees still in the organization but missing from the
            // new list. In the example, 3 is removed if it is still in the organization. Rows for
            // employees no longer in the organization are kept.
            dbContext.UserEmployeeOrganizations.RemoveRange(userEmployeeExcludeInOrg);


            //////////////////////Start => UserEmployeeOrganization (Status = 1) OutOrganization////////////////////////////////////////////////

                userEmployeesFromOutOrgList.ForEach(x=> { x.Status = 1; }); // EmployeeUser Apply Privilege => 1
                // Handled the same way as Status 0, against the user's existing Status 1 rows.
                var userEmployeeExcludeOutOrgEmp = (dbContext.UserEmployeeOrganizations.Where(x => x.UserCode == search.UserId && x.Status == 1)).ToList();

                //Check Old userEmployeeOutOrgList incase add user from org
                List<int> oldEmployeeOutOrgEmpLst = userEmployeeExcludeOutOrgEmp.Select(x => x.EmployeeCode).ToList();
                // Deduplicates the same way, so employees that already have a Status 1 row are not
                // added again.
                List<DAL.Common.UserEmployeeOrganization> userEmployeeOutOrgModelLst = Mapper.Map<List<UserEmployeeOrganizationModel>, List<DAL.Common.UserEmployeeOrganization>>(userEmployeesFromOutOrgList.Where(x => !oldEmployeeOutOrgEmpLst.Contains(x.EmployeeCode)).ToList());

                //Add User Employee Privilege Out Organization To User Employee Out Organization
                dbContext.UserEmployeeOrganizations.AddRange(userEmployeeOutOrgModelLst);
               
                // Now queries employees outside the user's set, using the OutOrg department and
                // section filters.
                search.OutOrganization = true;
                //userEmployeeExcludeInOrgLst Contains :  (Employee Already Has Privilege To User) And Previous Old Employee Out Organization Have To Delete From DataBase, assum user want to get employee from org 
                var userEmployeesOutOrg = GetUserEmployeePrivilege(search);  //Employee Out Organization
                List<int> employeeOutOrgCodes = userEmployeesOutOrg.Select(x => x.EmployeeCode).ToList();
                List<int> employeeFromOutOrg = userEmployeesFromOutOrgList.Select(x => x.EmployeeCode).ToList();

                //Remove From DataBase: Employee Already Has Privilege
                List<DAL.Common.UserEmployeeOrganization> userEmployeeOutOrg = userEmployeeExcludeOutOrgEmp.Where(x => employeeOutOrgCodes.Contains(x.EmployeeCode) && !employeeFromOutOrg.Contains(x.EmployeeCode)).ToList();
                // Drops Status 1 rows for out-of-organization employees that are no longer in the
                // incoming list.
                dbContext.UserEmployeeOrganizations.RemoveRange(userEmployeeOutOrg);
            //////////////////////End => UserEmployeeOrganization (Status = 1) OutOrganization////////////////////////////////////////////////

            //Update Organization Employee
            OperationResult = dbContext.SaveChanges();

            // SaveChanges returns the number of affected entries, which is 0 when nothing changed.
            // That case is forced to 1, so a save with no changes still yields a nonzero
            // OperationResult.
            if (OperationResult == 0)
                OperationResult = 1;
        }
        #endregion
    }
}
