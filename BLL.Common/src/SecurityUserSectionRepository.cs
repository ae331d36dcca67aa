/*
 * Reads the security permission tables, which record the sections and employees each security user
 * may see per location, and projects them into model lists for permission screens and dropdowns.
 * All queries go through one CommonEntities context that the repository creates and releases in
 * Dispose. Several methods first read the "LocationManadatory" config parameter. When it is true,
 * rows are limited to the given location. When it is false, rows come from any location code above
 * zero, or from the user's assigned locations. GetSecurityUserEmployees also runs a Dapper query
 * on its own SqlConnection. The section methods narrow division codes to department codes to
 * section codes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using AutoMapper;
using BLL.Base;
using DAL.Common;
using Dapper;
using Models.Base;
using Models.Common;
using DALTATOArchitectureBase.ExtensionMethods;

namespace BLL.Common
{
    /// <summary>
    /// The class of table "SecurityUserSection"
    /// </summary>
    public class SecurityUserSectionRepository : BaseRepository
    {
        /// <summary>
        /// Set by Dispose(bool) so that the owned context is disposed at most once, however many
        /// times Dispose is called.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Built in the constructor from the connection string also given to the base class. This
        /// instance owns it and disposes it.
        /// </summary>
        private readonly CommonEntities dbContext;

        public SecurityUserSectionRepository(string connectionString, Languages language) : base(connectionString, language)
        {
            // Its connection string is reused by GetSecurityUserEmployees to open a separate
            // SqlConnection for Dapper.
            this.dbContext = new CommonEntities(connectionString);
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls skip cleanup once the flag is set, so the context is never disposed
            // twice.
            if (!this.disposed)
            {
                // With false, the context is left alone and only the flag is set.
                if (disposing)
                {
                    this.dbContext.Dispose();
                }
            }

            // Set on every call, whichever branch ran.
            this.disposed = true;
            
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Cleanup has already run, so the runtime is told not to finalize this object.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Get the user sections depending on UserId And LocationCode
        /// </summary>
        /// <param name="securityUserCode"></param>
        /// <param name="locationCode"></param>
        /// <returns></returns>
        public List<string> GetUserSections(int securityUserCode, byte locationCode)
        {
            // The two Where calls combine as an AND on user and location. Only section codes are
            // returned, and the list is empty when the user has none.
            return this.dbContext.SecurityUserSections.Where(p => p.SecurityUserCode == securityUserCode).Where(p => p.LocationCode == locationCode).Select(p => p.SectionCode).ToList();
        }

        /// <summary>
        /// Get the EmployeesModel for the specified section depending on UserId and LocationCode.
        /// Used in Security Management / User Rights screen.
        /// </summary>
        /// <param name="locationCode"></param>
        /// <param name="userCode"></param>
        /// <returns></returns>
        public List<SecurityUserEmployeeModel> GetSecurityUserEmployeesByUser(byte locationCode, int userCode)
        {
            // Rows are loaded into memory, then converted with AutoMapper's static Mapper, which
            // needs a map from SecurityUserEmployee to SecurityUserEmployeeModel to be configured.
            return Mapper.Map<List<SecurityUserEmployee>, List<SecurityUserEmployeeModel>>(this.dbContext.SecurityUserEmployees.Where(p => p.LocationCode == locationCode && p.SecurityUserCode == userCode).ToList());
        }
        /// <summary>
        /// Get the SectionsModel for the specified section depending on UserId and LocationCode.
        /// Used in Security Management / User Rights screen.
        /// </summary>
        /// <param name="locationCode"></param>
        /// <param name="userCode"></param>
        /// <returns></returns>
        public List<SecurityUserSectionModel> GetSecurityUserSectionsByUser(byte locationCode, int userCode)
        {
            // Same pattern as the employee version, mapping SecurityUserSection rows to
            // SecurityUserSectionModel.
            return Mapper.Map<List<SecurityUserSection>, List<SecurityUserSectionModel>>(this.dbContext.SecurityUserSections.Where(p => p.LocationCode == locationCode && p.SecurityUserCode == userCode).ToList());
        }

        /// <summary>
        /// Get the EmployeesModel for the specified section depending on UserId and LocationCode.
        /// Used in Security Management / User Rights screen.
        /// </summary>
        /// <param name="locationCode"></param>
        /// <param name="userId"></param>
        /// <param name="selectedSections"></param>
        /// <param name="country"></param>
        /// <param name="isDALTATO"></param>
        /// <returns></returns>
        public List<SecurityUserEmployeeModel> GetSecurityUserEmployees(byte locationCode, int? userId, IEnumerable<string> selectedSections, string country, bool isDALTATO)
        {
            // This connection serves only the Dapper status query. The context queries below use
            // the context's own connection. Dapper opens and closes the connection for the query
            // itself.
            using (IDbConnection db = new SqlConnection(this.dbContext.Database.Connection.ConnectionString))
            {
                List<int> statusList = new List<int>();
                // Codes of HR statuses flagged active. They are used below to decide which
                // employees count as active when the country is not "EG".
                statusList = db.Query<int>(@"SELECT HRStatusCode from HRStatus where HRActive=1 ").ToList();
                // A null user becomes 0, so the later userId.Value cannot throw and the permission
                // lookups match SecurityUserCode 0.
                userId = userId ?? 0;
                // Single throws unless exactly one config row has this key. The result chooses
                // between a single fixed location and the user's assigned locations.
                var isLocationManadatory = Convert.ToBoolean(this.dbContext.ConfigParameters.Single(p => p.ConfigKey == "LocationManadatory").ConfigValue);
                var listUserLocation = new List<byte>();
                // When the location is mandatory, the list holds only the requested locationCode.
                listUserLocation.Add(locationCode);

                if (!isLocationManadatory)
                {
                    // The list is replaced, not extended, so locationCode counts only if the user
                    // is assigned to it. Example: a user assigned to locations 1 and 3, called
                    // with locationCode 2, gets the list {1, 3}.
                    listUserLocation = this.dbContext.SecurityUserLocations.Where(w => w.SecurityUserCode == userId).Select(s => s.LocationCode).ToList();
                }

                // Employees of the chosen sections. The query stays deferred, so selectedSections
                // becomes part of the SQL later.
                var sections = this.dbContext.Employees.Where(p => selectedSections.Contains(p.SectionCode)).AsQueryable();
                // The user's existing employee permissions within the chosen locations. The
                // projection left-joins to these to mark IsSelected and read FullOption.
                var userEmployees = this.dbContext.SecurityUserEmployees
                    .Where(p => listUserLocation.Contains(p.LocationCode) && p.SecurityUserCode == userId).AsQueryable();

                // Each employee's level name is looked up in this set inside the projection, in
                // Arabic or English according to LanguageId.
                var levels = this.dbContext.Levels.AsQueryable();

                  // Employees are kept when active for the country rule or when isDALTATO is
                  // true. For "EG" the test is Active == 1; otherwise HRStatusCode must be in
                  // statusList. Location then follows the config flag: any of the user's
                  // locations, or exactly locationCode.
                  var lst =    (from emp in sections where (country=="EG" ? emp.Active == 1||isDALTATO : (statusList.Contains((int)emp.HRStatusCode)||isDALTATO))   && (isLocationManadatory==false? listUserLocation.Contains((byte)emp.LocationCode): emp.LocationCode==locationCode)
                                  from userEmployee in userEmployees.Where(p => p.EmployeeCode == emp.EmployeeCode).DefaultIfEmpty()
                   
                                      select new SecurityUserEmployeeModel
                                  {
                                      // Through DefaultIfEmpty, every filtered employee appears
                                      // once, with or without a permission row. IsSelected is true
                                      // only when a row matched. Every result carries the
                                      // requested locationCode, even an employee taken from
                                      // another of the user's locations when the config flag is
                                      // false.
                                      LocationCode = locationCode,
                                      SecurityUserCode = userId.Value,
                                      EmployeeCode = emp.EmployeeCode,
                                      EmployeeName = this.LanguageId == Languages.Arabic ? emp.Arabic_Name : emp.Name,
                                      LevelName = (this.LanguageId == Languages.Arabic ? levels.Where(x => x.LevelCode == (int?)emp.LevelCode).FirstOrDefault().Arabic_Name : levels.Where(x => x.LevelCode == (int?)emp.LevelCode).FirstOrDefault().Name),
                                      IsSelected = userEmployee != null ? true : false,
                                      FullOption = userEmployees.Where(p => p.EmployeeCode == emp.EmployeeCode)
                                       .Select(p => p.FullOption).FirstOrDefault(),
                                      
                                      
                                  }).Distinct().ToList();
                  // Numbering runs after Distinct, so serial numbers follow the final list order,
                  // which comes from the database because no ordering is applied.
                  int serialNo = 0;
                  // A prefix increment numbers rows from 1. Example: three rows get 1, 2 and 3.
                  lst.ForEach(p => p.SerialNo = ++serialNo);
                  // Returning inside the using block disposes the Dapper connection after the list
                  // is built.
                  return lst;
            }
        }

        /// <summary>
        /// Get the SectionsModel for the specified section depending on UserId and LocationCode.
        /// Used in DALTATOWebClients.
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="locationCode"></param>
        /// <param name="textKind"></param>
        /// <param name="filter"></param>
        /// <param name="divisionCode"></param>
        /// <returns></returns>
        public List<SecurityUserSectionModel> GetSectionsByUser(int userId, byte locationCode, DropDownTextKinds textKind, string filter = "", string divisionCode = "", string departmentCode = "", List<string> divisionCodeList = null)
        {
            // Single throws unless exactly one "LocationManadatory" row exists. The flag decides
            // the location filter in both branches below.
            var isLocationMandatory = Convert.ToBoolean(this.dbContext.ConfigParameters.Single(p => p.ConfigKey == "LocationManadatory").ConfigValue);

            // The narrowing list stays empty unless a division or department code is supplied.
            var listDivistionDepartmentCode = new List<string>();
            var listSectionCode = new List<string>();
            // A division without a department resolves to the division's departments and then to
            // their sections. When a department is given, the division is not used to build the
            // list.
            if (!string.IsNullOrEmpty(divisionCode) && string.IsNullOrEmpty(departmentCode))
            {
                listDivistionDepartmentCode = this.dbContext.Departments.Where(p => p.DivisionCode == divisionCode).Select(p => p.DepartmentCode).ToList();
                // With no departments found, listSectionCode stays empty. The WhereIf conditions
                // below then fail, and results are not narrowed by division.
                if (listDivistionDepartmentCode.Count > 0)
                {
                    listSectionCode = this.dbContext.Sections.Where(p => listDivistionDepartmentCode.Contains(p.DepartmentCode)).Select(p => p.SectionCode).ToList();
                }
            }
            else if (!string.IsNullOrEmpty(departmentCode))
            {
                // A department code alone or with a division gives only that department's
                // sections. Both WhereIf calls then receive this same list.
                listSectionCode = this.dbContext.Sections.Where(p => p.DepartmentCode == departmentCode).Select(p => p.SectionCode).ToList();
            }
       
            // NameAndCode builds "code - name" labels, for example section "S01" named "Sales"
            // becomes "S01 - Sales". This branch also always requires the exact locationCode,
            // whatever the config flag says.
            if (textKind == DropDownTextKinds.NameAndCode)
            {
                // An empty filter keeps every row. Otherwise the filter is lowercased and matched
                // as a substring of "code - name" in either language. The Arabic text is
                // lowercased before comparing, while the English text is compared as stored.
                var userMapper = this.dbContext.SecurityUserSections.Where(w => w.SecurityUserCode == userId && w.LocationCode == locationCode)
                    .Where(w => isLocationMandatory ? w.LocationCode == locationCode : w.LocationCode > 0)
                    .Where(p => string.IsNullOrEmpty(filter)
                        || (p.SectionCode + " - " + p.Section.Arabic_Name).ToLower().Contains(filter.ToLower())
                        || (p.SectionCode + " - " + p.Section.Name).Contains(filter.ToLower()))
                    .WhereIf(!string.IsNullOrEmpty(divisionCode) && listSectionCode.Count>0, p=> listSectionCode.Contains(p.SectionCode))
                    .WhereIf(!string.IsNullOrEmpty(departmentCode) && listSectionCode.Count > 0, p => listSectionCode.Contains(p.SectionCode))
                    .Select(s => new SecurityUserSectionModel()
                    {
                        SectionCode = s.Section.SectionCode,
                        SectionName = s.Section.SectionCode + " - " + s.Section.Name,
                        SectionNameAr = s.Section.SectionCode + " - " + s.Section.Arabic_Name,
                        CentralCode = s.Section.CentralCode
                    }).Distinct().ToList();

                // Distinct was applied, so each section label appears once.
                return userMapper;
            }
            else
            {
                // Here the location depends only on the config flag, and there is no Distinct.
                // With the flag false, a section granted at locations 1 and 2 appears twice.
                var userMapper = this.dbContext.SecurityUserSections.Where(w => w.SecurityUserCode == userId)
                    .Where(w => isLocationMandatory ? w.LocationCode == locationCode : w.LocationCode > 0)
                    .Where(p => string.IsNullOrEmpty(filter)
                        || (p.SectionCode + " - " + p.Section.Arabic_Name).ToLower().Contains(filter.ToLower())
                        || (p.SectionCode + " - " + p.Section.Name).Contains(filter.ToLower()))
                    .WhereIf(!string.IsNullOrEmpty(divisionCode) && listSectionCode.Count > 0, p => listSectionCode.Contains(p.SectionCode))
                    .WhereIf(!string.IsNullOrEmpty(departmentCode) && listSectionCode.Count > 0, p => listSectionCode.Contains(p.SectionCode))
                    .Select(s => new SecurityUserSectionModel()
                    {
                        SectionCode = s.SectionCode,
                        SectionName = s.Section.Name,
                        SectionNameAr = s.Section.Arabic_Name,
                        CentralCode = s.Section.CentralCode
                    }).ToList();

                // Names are plain, without the code prefix.
                return userMapper;
            }
        }


           /// <summary>
        /// Get the SectionsModel for the specified section depending on UserId and LocationCode.
        /// Used in DALTATOWebClients.
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="locationCode"></param>
        /// <param name="textKind"></param>
        /// <param name="filter"></param>
        /// <param name="departmentCode"></param>
        /// <param name="divisionCodeList"></param>
        /// <returns></returns>
        public List<SecurityUserSectionModel> GetSectionsByUserBylistDivistion(int userId, byte locationCode, DropDownTextKinds textKind, string filter = "",  string departmentCode = "", List<string> divisionCodeList = null)
        {
            // Single throws unless exactly one config row has this key.
            var isLocationMandatory = Convert.ToBoolean(this.dbContext.ConfigParameters.Single(p => p.ConfigKey == "LocationManadatory").ConfigValue);
            var listDivistionDepartmentCode = new List<string>();
            var listSectionCode = new List<string>();
            // Works like GetSectionsByUser but with several divisions. A null or empty
            // divisionCodeList skips the division step, and a department code takes precedence
            // over the divisions.
            if (divisionCodeList != null && divisionCodeList.Count > 0 && string.IsNullOrEmpty(departmentCode))
            {
                listDivistionDepartmentCode = this.dbContext.Departments.Where(p => divisionCodeList.Contains(p.DivisionCode)).Select(p => p.DepartmentCode).ToList();
                // No departments for these divisions leaves listSectionCode empty, so the division
                // filter below is not applied.
                if (listDivistionDepartmentCode.Count > 0)
                {
                    listSectionCode = this.dbContext.Sections.Where(p => listDivistionDepartmentCode.Contains(p.DepartmentCode)).Select(p => p.SectionCode).ToList();
                }
            }
            else if (!string.IsNullOrEmpty(departmentCode))
            {
                // Only the department's sections are used when a department code is present.
                listSectionCode = this.dbContext.Sections.Where(p => p.DepartmentCode == departmentCode).Select(p => p.SectionCode).ToList();
            }

            if (textKind == DropDownTextKinds.NameAndCode)
            {
                // The first Where fixes the exact locationCode, as in GetSectionsByUser's
                // NameAndCode branch. The filter matching rules are the same.
                var userMapper = this.dbContext.SecurityUserSections.Where(w => w.SecurityUserCode == userId && w.LocationCode == locationCode)
                    .Where(w => isLocationMandatory ? w.LocationCode == locationCode : w.LocationCode > 0)
                    .Where(p => string.IsNullOrEmpty(filter)
                        || (p.SectionCode + " - " + p.Section.Arabic_Name).ToLower().Contains(filter.ToLower())
                        || (p.SectionCode + " - " + p.Section.Name).Contains(filter.ToLower()))
                    .WhereIf(divisionCodeList != null && divisionCodeList.Count > 0 && listSectionCode.Count > 0, p => listSectionCode.Contains(p.SectionCode))
                    .WhereIf(!string.IsNullOrEmpty(departmentCode) && listSectionCode.Count > 0, p => listSectionCode.Contains(p.SectionCode))
                    .Select(s => new SecurityUserSectionModel()
                    {
                        SectionCode = s.Section.SectionCode,
                        SectionName = s.Section.SectionCode + " - " + s.Section.Name,
                        SectionNameAr = s.Section.SectionCode + " - " + s.Section.Arabic_Name,
                        CentralCode = s.Section.CentralCode
                    }).Distinct().ToList();

                return userMapper;
            }
            else
            {
                // The location filter follows the config flag only, and there is no Distinct, so
                // duplicate sections across locations are kept.
                var userMapper = this.dbContext.SecurityUserSections.Where(w => w.SecurityUserCode == userId)
                    .Where(w => isLocationMandatory ? w.LocationCode == locationCode : w.LocationCode > 0)
                    .Where(p => string.IsNullOrEmpty(filter)
                        || (p.SectionCode + " - " + p.Section.Arabic_Name).ToLower().Contains(filter.ToLower())
                        || (p.SectionCode + " - " + p.Section.Name).Contains(filter.ToLower()))
                    .WhereIf(divisionCodeList != null && divisionCodeList.Count > 0 && listSectionCode.Count > 0, p => listSectionCode.Contains(p.SectionCode))
                    .WhereIf(!string.IsNullOrEmpty(departmentCode) && listSectionCode.Count > 0, p => listSectionCode.Contains(p.SectionCode))
                    .Select(s => new SecurityUserSectionModel()
                    {
                        SectionCode = s.SectionCode,
                        SectionName = s.Section.Name,
                        SectionNameAr = s.Section.Arabic_Name,
                        CentralCode = s.Section.CentralCode
                    }).ToList();

                return userMapper;
            }
        }


        /// <summary>
        /// Get the EmployeesModel depending on UserId and LocationCode.
        /// Used in DALTATOWebClients.
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="locationCode"></param>
        /// <param name="textKind"></param>
        /// <returns></returns>
        public List<SecurityUserEmployeeModel> GetEmployeesByUser(int userId, byte locationCode, DropDownTextKinds textKind)
        {
            // Single throws unless exactly one config row has this key. With the flag false, any
            // location code above zero passes.
            var isLocationMandatory = Convert.ToBoolean(this.dbContext.ConfigParameters.Single(p => p.ConfigKey == "LocationManadatory").ConfigValue);

            // Only the NameAndCode branch fills FullOption. The other branch leaves it at its
            // default.
            if (textKind == DropDownTextKinds.NameAndCode)
            {
                // Labels take the form "code - name", for example employee 42 named "Ali" becomes
                // "42 - Ali". There is no Distinct, so an employee granted at several locations
                // can repeat.
                var userMapper = this.dbContext.SecurityUserEmployees.Where(w => w.SecurityUserCode == userId)
                    .Where(w => isLocationMandatory ? w.LocationCode == locationCode : w.LocationCode > 0)
                    .Select(s => new SecurityUserEmployeeModel()
                    {
                        EmployeeCode = s.EmployeeCode,
                        EmployeeName = s.EmployeeCode + " - " + s.Employee.Name,
                        EmployeeNameAr = s.EmployeeCode + " - " + s.Employee.Arabic_Name,
                        FullOption = s.FullOption
                    }).ToList();

                return userMapper;
            }
            else
            {
                // Plain names, without FullOption.
                var userMapper = this.dbContext.SecurityUserEmployees.Where(w => w.SecurityUserCode == userId)
                    .Where(w => isLocationMandatory ? w.LocationCode == locationCode : w.LocationCode > 0)
                    .Select(s => new SecurityUserEmployeeModel()
                    {
                        EmployeeCode = s.EmployeeCode,
                        EmployeeName = s.Employee.Name,
                        EmployeeNameAr = s.Employee.Arabic_Name
                    }).ToList();

                return userMapper;
            }
        }

        /// <summary>
        /// Get the departments of the given user sections
        /// </summary>
        /// <param name="userSections"></param>
        /// <returns></returns>
        public List<string> GetDepartmentsByUserSections(List<string> userSections)
        {
            // Any throws on a null list. An empty list returns an empty result without querying.
            if (!userSections.Any())
            {
                return new List<string>();
            }
            // Department codes are made distinct because several of the user's sections can share
            // a department.
            return this.dbContext.Sections.Where(p => userSections.Contains(p.SectionCode)).Select(p => p.DepartmentCode).Distinct().ToList();
        }

        /// <summary>
        /// Get the divisions of the given user departments
        /// </summary>
        /// <param name="userDepartments"></param>
        /// <returns></returns>
        public List<string> GetDivisionsByUserDepartments(List<string> userDepartments)
        {
            // Any throws on a null list. An empty list returns an empty result without querying.
            if (!userDepartments.Any())
            {
                return new List<string>();
            }
            // Division codes are made distinct because several departments can share a division.
            return this.dbContext.Departments.Where(p => userDepartments.Contains(p.DepartmentCode)).Select(p => p.DivisionCode).Distinct().ToList();
        }

        /// <summary>
        /// Get the user employees depending on full option permissions
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="locationCode"></param>
        /// <returns></returns>
        public List<int> GetUserEmployeesFullOption(int userId, byte locationCode)
        {
            // Only permissions flagged FullOption at this exact location are returned.
            return this.dbContext.SecurityUserEmployees.Where(p => p.SecurityUserCode == userId && p.LocationCode == locationCode && p.FullOption).Select(p => p.EmployeeCode).ToList();
        }

        /// <summary>
        /// Get all the employee codes of the user in security user employees
        /// </summary>
        /// <param name="userCode"></param>
        /// <returns></returns>
        public List<int> GetSecurityUserEmpCodes(int userCode)
        {
            // Location is not filtered, so an employee granted at several locations appears once
            // per location.
            return this.dbContext.SecurityUserEmployees.Where(p => p.SecurityUserCode == userCode).Select(p => p.EmployeeCode).ToList();
        }

        /// <summary>
        /// Check if security user has full option on the employee in the security user employees table depending on the user code and employee code
        /// </summary>
        /// <param name="userCode"></param>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        public bool CheckIfSecUserHaveEmployeeFullOption(int userCode, int employeeId)
        {
            // Checks FullOption across all locations. One matching row is enough to return true.
            return this.dbContext.SecurityUserEmployees.Where(p => p.SecurityUserCode == userCode && p.EmployeeCode == employeeId && p.FullOption).Any();
        }

        /// <summary>
        /// Get the security user of the employee depending on the employee code
        /// </summary>
        /// <param name="empCode"></param>
        /// <returns></returns>
        public int GetSecurityUserForEmp(int empCode)
        {
            // Returns 0 when no security user is linked to the employee. With several linked
            // users, the first one the database returns is used.
            return this.dbContext.SecurityUsers.Where(p => p.EmployeeCode == empCode).Select(p => p.SecurityUserCode).FirstOrDefault();
        }
    }
}
