/*
 * Builds employee pick-lists by filtering the Employees set on section and user-employee
 * membership, HR status, location, division, general type and free text, then projecting each
 * match into an EmployeeModel. The first two methods read HR status codes over a separate Dapper
 * connection and pass that list into the Entity Framework query. For country "EG" they use the
 * employee Active flag instead of those codes. The authority-based method chains three lookups
 * from a user's export authorities down to employee codes. The two search methods return at most
 * 20 rows, while the other two return every match.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Linq;
using DALTATOArchitectureBase;
using DALTATOArchitectureBase.ExtensionMethods;
using Models.WorkFlow;
using Models.Attendance;
using DAL.Personal;
using Models.Personal;
using Models.Base;
using BLL.Base;
using Dapper;
using DALTATO.Utilities;
using System.Data;
using System.Data.SqlClient;
using System.Linq.Expressions;
using DAL.Common;
#endregion

namespace BLL.Personal
{
    public partial class EmployeeRepository :BaseRepository, IRepository<EmployeeModel, int>
    {
        #region Fields

    
        /// <summary>
        /// Returns up to 20 employees for a search box. isActive picks which HR status rows are
        /// loaded and which of the two WhereIf status filters is applied, so active and inactive
        /// lists use the same query shape.
        /// </summary>
        public List<EmployeeModel> GetEmployeesLst(EmployeeSearch employeeSearch, string country, string filter="", bool isActive=true)
        {
            List<int> statusList;
            // The status codes are loaded into memory first so the later Contains call on
            // statusList can be sent to the database as a list of constants inside the Employees
            // query.
            using (IDbConnection conn = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                if (isActive)
                    statusList = conn.Query<int>("SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
                else
                    statusList = conn.Query<int>("SELECT HRStatusCode from HRStatus where HRActive = 0").ToList();
            }

            // The OR lets EmpCode bypass the section check. For example, with sections {3}, user
            // employees {10, 11} and EmpCode 5, employee 5 passes this step even in section 7,
            // though later steps still apply. For location, a mandatory-location setup with no
            // LocationCode accepts any location. Otherwise the employee's location must be in
            // SrchUserLocations.
            var result= _dbContext.Employees.Where(p =>(employeeSearch.SectionCode.Contains(p.SectionCode) && employeeSearch.UserEmployees.Contains(p.EmployeeCode)) || p.EmployeeCode == employeeSearch.EmpCode).
                WhereIf(isActive, p=>country=="EG"? p.Active==1: statusList.Contains(((int)p.HRStatusCode))).WhereIf(!isActive, p => country == "EG" ? p.Active != 1 : statusList.Contains((int)p.HRStatusCode)).
                Where(p=> _isLocationMandatory? employeeSearch.LocationCode==null|| p.LocationCode==(int)employeeSearch.LocationCode.Value:employeeSearch.SrchUserLocations.Contains(p.LocationCode.Value)).
                Where(p => string.IsNullOrEmpty(employeeSearch.SrchDivisionCode) || p.DivisionCode == employeeSearch.SrchDivisionCode).
                Where(p => string.IsNullOrEmpty(filter) || (p.EmployeeCode + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower())
                          || (p.EmployeeCode + " - " + p.Name).Contains(filter.ToLower()));
            // The general type filter is applied only when a type is given. Names are prefixed
            // with the code, so code 10 and Name "Sara" give "10 - Sara". UserId takes the first
            // linked security user code.
            return result.WhereIf(employeeSearch.SrchGeneralTypeCode.HasValue,p=>p.GeneralTypeCode== employeeSearch.SrchGeneralTypeCode).
                Select( s => new EmployeeModel
                {
                     EmployeeCode = s.EmployeeCode,
                     Name = s.EmployeeCode + " - " + s.Name,
                     Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                     PositionCode = s.PositionCode,
                     SectionCode = s.SectionCode,                
                     HiringDate = s.HiringDate,
                     HiringDateHijri = s.HiringDateHijri,
                     UserId = s.SecurityUsers.Select(p=>p.SecurityUserCode).FirstOrDefault()
                }).Take(20).ToList();
        }

        /// <summary>
        ///  used to load only employee code
        /// </summary>
        public List<EmployeeModel> GetLstEmployeesCodeOnly(EmployeeSearch employeeSearch, string country, string filter = "")
        {
            // Unlike GetEmployeesLst, there is no isActive switch, so only codes from HR statuses
            // with HRActive=1 are used.
            List<int> statusList;
            using (IDbConnection conn = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                statusList = conn.Query<int>("SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
            }

            // The text filter matches only the code's digits. Filter "12" matches codes 12, 112
            // and 1203.
            var result = _dbContext.Employees.Where(p => (employeeSearch.SectionCode.Contains(p.SectionCode) && employeeSearch.UserEmployees.Contains(p.EmployeeCode)) || p.EmployeeCode == employeeSearch.EmpCode).                 
                Where(p => country == "EG" ? p.Active == 1 : statusList.Contains(((int)p.HRStatusCode))).
                Where(p => _isLocationMandatory ? employeeSearch.LocationCode == null || p.LocationCode == (int)employeeSearch.LocationCode.Value : employeeSearch.SrchUserLocations.Contains(p.LocationCode.Value)).
                Where(p => string.IsNullOrEmpty(employeeSearch.SrchDivisionCode) || p.DivisionCode == employeeSearch.SrchDivisionCode).
                Where(p => string.IsNullOrEmpty(filter) || p.EmployeeCode.ToString().ToLower().Contains(filter.ToLower()) );
            // Only EmployeeCode is filled in the result, and the list holds at most 20 rows.
            return result.WhereIf(employeeSearch.SrchGeneralTypeCode.HasValue, p => p.GeneralTypeCode == employeeSearch.SrchGeneralTypeCode).
                Select(s => new EmployeeModel
                {
                    EmployeeCode = s.EmployeeCode            
                }).Take(20).ToList();
        }

        /// <summary>
        /// Finds the employees whose security users share an export authority with userCode,
        /// optionally within the search location, with no status filter and no row limit.
        /// </summary>
        public List<EmployeeModel> GetEmpsFilterForAdminCommByAuthourtyPriv(EmployeeSearch employeeSearch, int userCode, string filter = "")
        {
            // Gets the authority codes that userCode is linked to in the export-authority table.
            List<int> authorityCodeList = dbContext.AC_SecurityUserExportAuthority.Where(x=>x.SecurityUserCode == userCode).Select(x=>x.AuthorityCode).ToList();
            // Gets every security user holding any of those authorities. The location restriction
            // applies only when locations are mandatory and a LocationCode is supplied.
            List<int> securityUserCodes = dbContext.SecurityUserAuthorities.
                Where(p => authorityCodeList.Contains(p.AuthorityCode)).WhereIf(_isLocationMandatory && employeeSearch.LocationCode.HasValue,
                   p => p.AC_Authority.LocationCode == employeeSearch.LocationCode).Select(p => p.SecurityUserCode).ToList();
            // Maps those security users to their employee codes, which are nullable because a
            // security user may have no employee.
            List<int?> empcodeList = dbContext.SecurityUsers.Where(p => securityUserCodes.Contains(p.SecurityUserCode)).Select(p => p.EmployeeCode).ToList();

            // The text filter is the same code-plus-name match as in GetEmployeesLst.
            var result = _dbContext.Employees.Where(p=> empcodeList.Contains(p.EmployeeCode)).
            Where(p => string.IsNullOrEmpty(filter) || (p.EmployeeCode + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower())
                      || (p.EmployeeCode + " - " + p.Name).Contains(filter.ToLower()));
            return result.Select(s => new EmployeeModel
            {
                EmployeeCode = s.EmployeeCode,
                Name = s.EmployeeCode + " - " + s.Name,
                Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                UserId = s.SecurityUsers.Select(p => p.SecurityUserCode).FirstOrDefault()
            }).ToList();
        }
  
        /// <summary>
        /// Uses only the section, user-employee and EmpCode rule, with no status, location or row
        /// limit. PositionName is looked up for each row from Positions by PositionCode.
        /// </summary>
        public List<EmployeeModel> GetEmployeesBySection(EmployeeSearch employeeSearch)
        {
            return _dbContext.Employees.Where(p => employeeSearch.SectionCode.Contains(p.SectionCode) && employeeSearch.UserEmployees.Contains(p.EmployeeCode) || p.EmployeeCode == employeeSearch.EmpCode).
                Select(s => new EmployeeModel
                {
                    EmployeeCode = s.EmployeeCode,
                    Name = s.EmployeeCode + " - " + s.Name,
                    Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                    PositionCode = s.PositionCode,
                    SectionCode = s.SectionCode,
                    HiringDate = s.HiringDate,
                    HiringDateHijri = s.HiringDateHijri,
                    PositionName = _dbContext.Positions.Where(x => x.PositionCode == s.PositionCode).FirstOrDefault().Name,
                    UserId = s.SecurityUsers.Select(p => p.SecurityUserCode).FirstOrDefault()
                }).ToList();
        }

        #endregion
    }
}
