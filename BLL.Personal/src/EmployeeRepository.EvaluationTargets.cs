/*
 * Works out who takes part in evaluations, in both directions. Upward, it finds the chain of
 * managers above an evaluated employee (location, division, department, section and direct
 * manager) and narrows a caller-supplied employee query to the managers that the user type allows.
 * Downward, it returns the codes of employees under a given manager at the level matching the user
 * type. Smaller helpers intersect codes with a department, compute the next employee code, list a
 * section's staff, and pick department managers among candidates. Every query uses the shared
 * _dbContext, except one HRStatus read over a separate Dapper connection.
 */
using BLL.Base;
using Dapper;
using DAL.Personal;
using Models.Personal;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BLL.Personal
{
    public partial class EmployeeRepository : BaseRepository, IRepository<EmployeeModel, int>, IDisposable
    {
        #region Employee codes

        /// <summary>
        /// Gets all target employees for  evaluation based on user type.
        /// </summary>
        /// <returns>The target employee for evaluation.</returns>
        /// <param name="employeeCode">Employee code.</param>
        /// <param name="userTypeCode">User type code.</param>
        /// <param name="query">Query.</param>
        /// <param name="strEvaluationDepartmentCode">String evaluation department code.</param>
        /// <param name="strEvaluationSectionCode">String evaluation section code.</param>
        private List<EmployeeModel> GetTargetEmployeeForEvaluationSubordinates(int employeeCode, int userTypeCode
            , IQueryable<Employee> query, string strEvaluationDepartmentCode, string strEvaluationSectionCode)
        {
            // FirstOrDefault yields the type's default when no department has this code, and the
            // division and location lookups below then search with that value.
            var divisionCode = _dbContext.Departments.Where(p => p.DepartmentCode == strEvaluationDepartmentCode)
               .Select(a => a.DivisionCode).FirstOrDefault();

            // MandatoryLocation is nullable, so a missing division or an empty column both end up
            // as null here.
            int? locationCode = _dbContext.Divisions.Where(p => p.DivisionCode == divisionCode)
                .Select(a => a.MandatoryLocation).FirstOrDefault();

            // GetValueOrDefault turns a null location into 0, so a missing location is looked up
            // as location 0 rather than skipped.
            var locationMangerCode = GetMangerCodeByLocationCode((byte)locationCode.GetValueOrDefault());

            // All five manager codes are resolved before the user-type branches, so every call
            // runs each lookup even when the chosen branch uses only one of them.
            var divisionMangerCode = GetMangerCodeByDivisionCode(divisionCode);

            var departMangerCode = GetMangerCodeByDepCode(strEvaluationDepartmentCode);

            var sectionMangerCode = GetMangerCodeBySectionCode(strEvaluationSectionCode);

            // The direct manager is used only by the Employee branch below.
            var directManagerCode = GetMangerCodeByEmployee(employeeCode);

            // The allowed set widens one level per branch: PresidentLevel gets only the location
            // manager, Management adds the division manager, ChildManagement adds the department
            // manager, User adds the section manager, and Employee adds the direct manager.
            // Because rows are filtered with OR, a person who manages two levels appears once.
            // Names are prefixed with the code, e.g. 1234 and "Ali" become "1234 - Ali".
            if (userTypeCode == (int)UserTypeEnum.UserTypes.PresidentLevel)
            {
                return query.Where(p => p.EmployeeCode == locationMangerCode)
                        .Select(s => new EmployeeModel
                        {
                            EmployeeCode = s.EmployeeCode,
                            Name = s.EmployeeCode + " - " + s.Name,
                            Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                            DepartmentCode = s.DepartmentCode
                        }).ToList();
            }

            if (userTypeCode == (int)UserTypeEnum.UserTypes.Management)
            {
                return query.Where(p => p.EmployeeCode == divisionMangerCode || p.EmployeeCode == locationMangerCode)
                        .Select(s => new EmployeeModel
                        {
                            EmployeeCode = s.EmployeeCode,
                            Name = s.EmployeeCode + " - " + s.Name,
                            Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                            DepartmentCode = s.DepartmentCode
                        }).ToList();
            }

            if (userTypeCode == (int)UserTypeEnum.UserTypes.ChildManagement)
            {
                return query.Where(p => p.EmployeeCode == departMangerCode || p.EmployeeCode == divisionMangerCode
                        || p.EmployeeCode == locationMangerCode)
                        .Select(s => new EmployeeModel
                        {
                            EmployeeCode = s.EmployeeCode,
                            Name = s.EmployeeCode + " - " + s.Name,
                            Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                            DepartmentCode = s.DepartmentCode
                        }).ToList();
            }

            if (userTypeCode == (int)UserTypeEnum.UserTypes.User)
            {
                return query.Where(p => p.EmployeeCode == departMangerCode || p.EmployeeCode == sectionMangerCode
                                || p.EmployeeCode == divisionMangerCode || p.EmployeeCode == locationMangerCode)
                        .Select(s => new EmployeeModel
                        {
                            EmployeeCode = s.EmployeeCode,
                            Name = s.EmployeeCode + " - " + s.Name,
                            Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                            DepartmentCode = s.DepartmentCode
                        }).ToList();
            }

            if (userTypeCode == (int)UserTypeEnum.UserTypes.Employee)
            {
                return query.Where(p => p.EmployeeCode == departMangerCode || p.EmployeeCode == sectionMangerCode || p.EmployeeCode == directManagerCode
                        || p.EmployeeCode == divisionMangerCode || p.EmployeeCode == locationMangerCode)
                        .Select(s => new EmployeeModel
                        {
                            EmployeeCode = s.EmployeeCode,
                            Name = s.EmployeeCode + " - " + s.Name,
                            Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                            DepartmentCode = s.DepartmentCode
                        }).ToList();
            }

            // Any other user type, Admin included, gets an empty list rather than null.
            return new List<EmployeeModel>();
        }

        /// <summary>
        /// Gets the evaluation employee codes.
        /// </summary>
        /// <returns>The evaluation employee codes.</returns>
        /// <param name="employeeCode">Employee code.</param>
        /// <param name="userTypeCode">User type code of evaluated employee.</param>
        /// <param name="query">Query.</param>
        private List<int> GetTargetEmployeeForEvaluationPresidents(int employeeCode, int userTypeCode, IQueryable<Employee> query)
        {
            //Directors
            if (userTypeCode == (int)UserTypeEnum.UserTypes.Admin)
            {
                // An Admin may manage several locations, so all of their location codes are
                // collected first. The employee filter is then a membership test on that list,
                // which becomes empty when they manage none.
                var locCodes = _dbContext.Locations.Where(x => x.ManagerCode == employeeCode).Select(x => x.LocationCode).ToList();
                return query.Where(p => locCodes.Contains((byte)p.LocationCode))
                        .Select(s => s.EmployeeCode).ToList();
            }

            if (userTypeCode == (int)UserTypeEnum.UserTypes.PresidentLevel)
            {
                // Walks Section, then Department, then Division, and keeps employees whose
                // division is headed by employeeCode.
                return query.Where(p => p.Section.Department.Division.ManagerCode == employeeCode)
                        .Select(s => s.EmployeeCode).ToList();
            }

            //Managers
            if (userTypeCode == (int)UserTypeEnum.UserTypes.Management)
            {
                // One step shorter than the branch above: the match is on the department's
                // manager.
                return query.Where(p => p.Section.Department.ManagerCode == employeeCode)
                        .Select(s => s.EmployeeCode).ToList();
            }
            //Child Managers
            if (userTypeCode == (int)UserTypeEnum.UserTypes.ChildManagement)
            {
                // Matches on the manager of the employee's own section.
                return query.Where(p => p.Section.ManagerCode == employeeCode)
                        .Select(s => s.EmployeeCode).ToList();
            }
            if (userTypeCode == (int)UserTypeEnum.UserTypes.User)
            {
                // Matches on the manager recorded in the employee's extended record, rather than
                // on an organisational unit.
                return query.Where(p => p.EmployeesExtend.ManagerCode == employeeCode)
                        .Select(s => s.EmployeeCode).ToList();
            }

            // The Employee user type and any unlisted type evaluate nobody downward, so they get
            // an empty list.
            return new List<int>();
        }

        /// <summary>
        /// Gets the employee code list.
        /// </summary>
        /// <returns>The employee code list.</returns>
        /// <param name="departmentCode">Department code.</param>
        /// <param name="empList">Emp list.</param>
        public List<int> GetEmployeeCodeList(string departmentCode, List<int> empList)
        {
            // Returns the part of empList that belongs to the department; an empty empList or an
            // unknown department gives an empty list.
            return _dbContext.Employees.Where(p => p.DepartmentCode == departmentCode
            && empList.Contains(p.EmployeeCode))
                .Select(p => p.EmployeeCode)
                .ToList();
        }
        #endregion

        #region Employee details

        /// <summary>
        /// Gets the next employee code.
        /// </summary>
        /// <returns>The next employee code.</returns>
        public int GetNextEmployeeCode()
        {
            // DefaultIfEmpty(0) keeps Max from failing on an empty table, so the first code is 1;
            // with a highest code of 1500 the result is 1501.
            return _dbContext.Employees.Select(p => p.EmployeeCode).DefaultIfEmpty(0).Max() + 1;
        }

        /// <summary>
        /// Lists a section's employees. UserId is the first linked security user code, or the
        /// default when none is linked. No ordering is applied, so which code comes first is not
        /// fixed when several are linked.
        /// </summary>
        public List<EmployeeModel> GetEmployeesBySectionCode(string sectionCode)
        {
            return _dbContext.Employees.Where(p => p.SectionCode == sectionCode)
                .Select(s => new EmployeeModel
                {
                    EmployeeCode = s.EmployeeCode,
                    Name = s.EmployeeCode + " - " + s.Name,
                    Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                    PositionCode = s.PositionCode,
                    UserId = s.SecurityUsers.Select(p => p.SecurityUserCode).FirstOrDefault()
                }).ToList();
        }


        /// <summary>
        /// Returns, from the candidate codes, those who manage a department and count as active,
        /// leaving out employeeCode itself.
        /// </summary>
        public List<EmployeeModel> GetDepartmentMangerForEvaluation(List<int> availableEvaluationEmployeeIdz, int employeeCode, string country)
        {
            List<EmployeeModel> empList;
            // A person heading several departments appears once per department in this list; the
            // later Contains filter is unaffected by that.
            List<int?> lstEmployeeCode = _dbContext.Departments
                   .Where(p => availableEvaluationEmployeeIdz.Contains((int)p.ManagerCode))
                   .Select(p => p.ManagerCode).ToList();

            List<int> statusList;
            // Active HR statuses are read with raw SQL on a new connection built from the
            // context's connection string; the using block closes it. The read runs even for "EG",
            // where the list goes unused.
            using (IDbConnection db = new System.Data.SqlClient.SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                var query = "SELECT HRStatusCode from HRStatus where HRActive=1";
                statusList = db.Query<int>(query).ToList();
            }

            // For country "EG" activity is the Active flag equal to 1; for any other country it is
            // an HRStatusCode in the active-status list read above.
            empList = _dbContext.Employees
                                .Where(p => country=="EG"?p.Active == 1:statusList.Contains((int)p.HRStatusCode)).Where(p => lstEmployeeCode.Contains(p.EmployeeCode) && p.EmployeeCode != employeeCode)
                                .AsQueryable().Select(s => new EmployeeModel
                                {
                                    EmployeeCode = s.EmployeeCode,
                                    Name = s.EmployeeCode + " - " + s.Name,
                                    Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                                    DepartmentCode = s.DepartmentCode
                                })
                                .ToList();
            return empList;
        }

        #endregion
    }
}
