/*
 * Returns the employees a caller may see, as a list of display models. One query narrows the
 * employee table step by step: first by the caller's allowed sections, employees and locations,
 * then by optional division, department, section, type and text filters. It then projects each row
 * with its position name and linked user code.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AutoMapper;
using BLL.Base;
using Dapper;
using DAL.Base45;
using DAL.Common;
using DAL.Personal;
using Models.Base;
using Models.Common;
using Models.Personal;
using DALTATO.Utilities;
using DALTATOArchitectureBase.ExtensionMethods;
using Models.WorkFlow;

#endregion

namespace BLL.Personal
{
    public partial class EmployeeRepository : BaseRepository, IRepository<EmployeeModel, int>
    {
        /// <summary>
        /// financialPriv further limits the result to UserEmployeesFullOption. searchByDivisionList
        /// chooses the DivisionCode list over the single SrchDivisionCode, and an empty filter
        /// skips the text match.
        /// </summary>
        public  List<EmployeeModel> GetAllEmployeesByPrivilage(EmployeeSearch employeeSearch, bool financialPriv,  string filter = "", bool searchByDivisionList = false)

        {

            // The && binds before ||, so the caller's own EmpCode passes this step even when it is
            // outside SectionCode and UserEmployees. When _isLocationMandatory is set, a null
            // LocationCode keeps every location; otherwise the row's location must be in
            // SrchUserLocations.
            var query = _dbContext.Employees.Where(p => employeeSearch.SectionCode.Contains(p.SectionCode) &&
                                                        employeeSearch.UserEmployees.Contains(p.EmployeeCode) || p.EmployeeCode == employeeSearch.EmpCode)
                                .Where(p => _isLocationMandatory ? employeeSearch.LocationCode == null || p.LocationCode == employeeSearch.LocationCode.Value : employeeSearch.SrchUserLocations.Contains(p.LocationCode.Value))
                                .WhereIf(!searchByDivisionList, p => string.IsNullOrEmpty(employeeSearch.SrchDivisionCode) || p.DivisionCode == employeeSearch.SrchDivisionCode)
                                .WhereIf(searchByDivisionList && employeeSearch.DivisionCode != null && employeeSearch.DivisionCode.Count > 0, p => employeeSearch.DivisionCode.Contains(p.DivisionCode))
                                .Where(p => string.IsNullOrEmpty(employeeSearch.SrchDepartmentCode) || p.DepartmentCode == employeeSearch.SrchDepartmentCode)
                                .Where(p => string.IsNullOrEmpty(employeeSearch.SrchSectionCode) || p.SectionCode == employeeSearch.SrchSectionCode)
                                .Where(p => string.IsNullOrEmpty(filter) || (p.EmployeeCode + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower()) || (p.EmployeeCode + " - " + p.Name).Contains(filter.ToLower()))
                                .WhereIf(employeeSearch.SrchGeneralTypeCode.HasValue, p => p.GeneralTypeCode == employeeSearch.SrchGeneralTypeCode)
                                .WhereIf(financialPriv, p => employeeSearch.UserEmployeesFullOption.Contains(p.EmployeeCode));
 

            // Name and Arabic_Name come back prefixed with the code, so code 105 with name Ali
            // gives "105 - Ali". PositionName comes from the first position with the same code,
            // and UserId from the first linked security user.
            return query.Select(s => new EmployeeModel
            {
                EmployeeCode = s.EmployeeCode,
                Name = s.EmployeeCode + " - " + s.Name,
                Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                PositionCode = s.PositionCode,
                SectionCode = s.SectionCode,
                HiringDate = s.HiringDate,
                HiringDateHijri = s.HiringDateHijri,
                PositionName = this._dbContext.Positions.FirstOrDefault(x => x.PositionCode == s.PositionCode).Name,
                UserId = s.SecurityUsers.Select(p => p.SecurityUserCode).FirstOrDefault()
            }).ToList();
        }
    }
}
