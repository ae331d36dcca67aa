/*
 * Adds two read-only employee queries to the repository, both over _dbContext.
 * GetResignedEmployees narrows employees by the search's sections, permitted codes, location and
 * division, a country-dependent resignation test and an optional text filter, then projects each
 * match to a model with code-prefixed names. GetEmployeesContractExpireDate returns one employee's
 * contract end date as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BLL.Base;
using BLL.Common;
using DAL.Personal;
using Microsoft.SqlServer.Server;
using Models.Common;
using Models.Personal;
using System.Data.Entity;
using System.Linq.Expressions;
using IRepository = BLL.Base.IRepository<Models.Personal.EmployeeModel, int>;
using System.Data.Entity.Core.Objects;
using System.Data;

namespace BLL.Personal
{
    public partial class EmployeeRepository : BaseRepository, IRepository, IDisposable
    {
        public List<EmployeeModel> GetResignedEmployees(EmployeeSearch employeeSearch, string country, string filter = "")
        {
            // Outside "EG", any employee whose ResignationDate differs from this fixed value
            // passes the resignation test, as does HRStatusCode 2.
            DateTime resignationDate = Convert.ToDateTime("2112-12-12 00:00:00.000");
            // When location is mandatory, a null search LocationCode matches every location;
            // otherwise only employees with some location pass. An empty filter keeps all rows.
            var query = _dbContext.Employees
                      .Where(p => employeeSearch.SectionCode.Contains(p.SectionCode) && employeeSearch.UserEmployees.Contains(p.EmployeeCode))
                      .Where(p => country == "EG" ? p.Active != 1 : p.HRStatusCode.Value == 2 || p.ResignationDate != resignationDate)
                      .Where(p => _isLocationMandatory ? employeeSearch.LocationCode == null || p.LocationCode == employeeSearch.LocationCode : p.LocationCode != null)
                      .Where(p => string.IsNullOrEmpty(employeeSearch.SrchDivisionCode) || p.DivisionCode == employeeSearch.SrchDivisionCode)
                      .Where(p => string.IsNullOrEmpty(filter) || ((p.EmployeeCode + " - " + (p.Arabic_Name)).ToLower().Contains(filter.ToLower()) || (p.EmployeeCode + " - " + (p.Name)).Contains(filter.ToLower())));

            // PositionName is null when no position has the employee's code; UserId comes from the
            // first linked security user.
            var resultSet = query.Select(s => new EmployeeModel
            {
                EmployeeCode = s.EmployeeCode,
                Name = s.EmployeeCode + " - " + s.Name,
                Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                PositionCode = s.PositionCode,
                SectionCode = s.SectionCode,
                HiringDate = s.HiringDate,
                HiringDateHijri = s.HiringDateHijri,
                PositionName = _dbContext.Positions.FirstOrDefault(x => x.PositionCode == s.PositionCode)!=null? _dbContext.Positions.FirstOrDefault(x => x.PositionCode == s.PositionCode).Name:null,
                UserId = s.SecurityUsers.Select(p => p.SecurityUserCode).FirstOrDefault()
            });
            // The query runs only here, once.
            return resultSet.ToList();
        }

        public string GetEmployeesContractExpireDate(int employeeCode)
        {
            // Gives null both for an unknown code and for an employee with no expiry date.
            DateTime? contractExpireDate = _dbContext.Employees.Where(x => x.EmployeeCode == employeeCode).Select(x => x.ContractExpireDate).FirstOrDefault();
            // In .NET custom formats the slash becomes the current culture's date separator.
            return contractExpireDate == null ? null : contractExpireDate.Value.ToString("yyyy/MM/dd");
        }

    }
}
