/*
 * Holds employee queries and updates for the repository: a privilege check, lookups of general
 * types and employee codes, a short-name update and guide resolution. The privilege check narrows
 * the requested employees to those linked to a security user, then filters them by active or
 * inactive status using rules that depend on the country. Queries use both the dbContext and
 * _dbContext fields, and UpdateEmployee reports its outcome through OperationResult.
 */
namespace BLL.Personal
{
    #region



    using DAL.Common;
    using DAL.Personal;
    using Models.Base;
    using Models.Common;
    using Models.Personal;
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using DALTATOArchitectureBase;
    using DALTATOArchitectureBase.ExtensionMethods;
    using BLL.Base;
    using DALTATOWeb.Helper;
    using System.Data;
    using Dapper;
    using DALTATO.Utilities;
    using Models.WorkFlow;
    using Models.Attendance;
    using BLL.Common;
    #endregion

    /// <summary>
    ///     Employee Repository
    /// </summary>
    public partial class EmployeeRepository : BaseRepository, IRepository<EmployeeModel, int>
    {
        #region Public Methods and Operators

        /// <summary>
        /// Check the employee privilage request.
        /// </summary>
        /// <param name="securityUserCode"></param>
        /// <param name="employeeCode"></param>
        /// <param name="emplpyeeCodeLst"></param>
        /// <returns></returns>
        public bool CheckEmployeePrivilageRequest(int securityUserCode, int employeeCode, List<int> emplpyeeCodeLst, string country, bool isActive = true)
        {
            // The employee's own code is removed first, so a list holding only that code (or an
            // empty list) returns true without querying; for example, employeeCode 5 with list [5]
            // gives true.
            var emplpyeeCodes = emplpyeeCodeLst.Where(x => x != employeeCode).ToList();
            if (!emplpyeeCodes.Any())
            {
                return true;
            }
            var employes = dbContext.Employees.Where(x => emplpyeeCodes.Contains(x.EmployeeCode)).AsQueryable();
            // The user's linked employee codes are loaded into memory, and the Contains on the
            // next query checks each requested employee against them.
            var userEmployeeCodes = dbContext.SecurityUserEmployees.Where(sec => sec.SecurityUserCode == securityUserCode)
                .Select(sec => sec.EmployeeCode).Distinct().ToList();
            employes = employes.Where(x => userEmployeeCodes.Contains(x.EmployeeCode));

            if (isActive)
            {
                // For "EG", activity comes from the Active flag, and resignation dates are
                // compared by day only, so an employee who resigns today still counts as active.
                if (country == "EG")
                {
                    employes = employes.Where(x => x.Active == 1 && (!x.ResignationDate.HasValue || (DbFunctions.TruncateTime(x.ResignationDate) >= DbFunctions.TruncateTime(DateTime.Now))));
                }
                else
                {
                    // For other countries, activity comes from HRStatus rows with HRActive 1; a
                    // null HRStatusCode is treated as 0 and matches only if status 0 is in that
                    // list.
                    var activeStatuses = dbContext.HRStatus.Where(hr => hr.HRActive == 1).Select(hr => hr.HRStatusCode).ToList();
                    employes = employes.Where(x => activeStatuses.Contains(x.HRStatusCode ?? 0));
                }
            }
            else
            {
                if (country == "EG")
                {
                    employes = employes.Where(x => (x.Active != 1));
                }
                else
                {
                    var inactiveStatuses = dbContext.HRStatus.Where(hr => hr.HRActive == 0).Select(hr => hr.HRStatusCode).ToList();
                    employes = employes.Where(x => inactiveStatuses.Contains(x.HRStatusCode ?? 0));
                }

                // Inactive employees must also have resigned strictly before today; a null
                // ResignationDate fails this comparison, so such employees are excluded.
                employes = employes.Where(x => DbFunctions.TruncateTime(x.ResignationDate) < DbFunctions.TruncateTime(DateTime.Now));
            }

            // True when at least one remaining requested employee passes every filter, not only
            // when all of them do.
            return employes.Any();
        }



        public List<GeneralTypeModel> GetGeneralTypeByCode(List<byte> listGeneralTypeCode)
        {
            return (from x in _dbContext.GeneralTypes
                    where listGeneralTypeCode.Contains(x.GeneralTypeCode)
                    select new GeneralTypeModel
                    {
                        GeneralTypeCode = x.GeneralTypeCode,
                        Name = x.Name,
                        Arabic_Name = x.Arabic_Name
                    }).ToList();

        }

        /// <summary>
        /// Returns the codes from employeeCodes whose Sex flag is true; codes with no matching
        /// employee are dropped.
        /// </summary>
        public List<int> GetMalesEmployeesCode(List<int> employeeCodes)
        {
            // Load employee with codes
            return (from x in _dbContext.Employees.Where(p => p.Sex == true).Where(p => employeeCodes.Contains(p.EmployeeCode))
                    select x.EmployeeCode).ToList();
        }

        public List<int> GetEmployeesCode(List<int> employeeCodes)
        {
            // AsEnumerable loads every employee row into memory before filtering by an empty or
            // null EmployeeGuide and, when codes are given, by the list.
            return
                (from x in _dbContext.Employees.AsEnumerable().Where(x => string.IsNullOrEmpty(x.EmployeeGuide)).WhereIf(employeeCodes.Count > 0, x => employeeCodes.Contains(x.EmployeeCode))
                 select x.EmployeeCode).ToList();
        }

        public void UpdateEmployee(EmployeeUpdateModel model)
        {
            // Single throws if no employee, or more than one, has this code.
            var updatedEmployee = _dbContext.Employees.Single(p => p.EmployeeCode == model.EmployeeCode);

            updatedEmployee.ShortName = model.ShortName;
            updatedEmployee.ShortNameAr = model.ShortNameAr;
            // Marks only the two short-name columns as modified.
            this._dbContext.Entry(updatedEmployee).Property(p => p.ShortName).IsModified = true;
            this._dbContext.Entry(updatedEmployee).Property(p => p.ShortNameAr).IsModified = true;
            OperationResult = _dbContext.SaveChanges();
            // A save result equal to DontSavedBefore is replaced with OperationSuccessful, so
            // callers reading OperationResult see success in that case.
            if (OperationResult == (int)EnumRepository.DontSavedBefore)
            {
                OperationResult = (int)EnumRepository.OperationSuccessful;
            }
        }

        public string GetEmployeeGuideByEmpCode(int employeeCode)
        {
            var employee = dbContext.Employees.SingleOrDefault(p => p.EmployeeCode == employeeCode);
            var employeeGuide = employee != null ? employee.EmployeeGuide : null;

            // Falls back to the code as text: employee 42 with an empty guide, or with no employee
            // row at all, returns "42".
            if (string.IsNullOrEmpty(employeeGuide))
            {
                employeeGuide = employeeCode.ToString();
            }

            return employeeGuide;
        }

        #endregion Public Methods and Operators
    }
}
