/*
 * Builds the employee list for a lookup: it loads the active HR status codes and two configuration
 * values, works out the attendance period from the year and month, and then queries employees by
 * the caller's sections, user employees and search fields. Employees named in an explicit code
 * list are loaded first, without those filters, and any the filtered query missed are put at the
 * front of the result.
 */
using BLL.Base;
using DAL.Common;
using DAL.Personal;

using Dapper;
using Models.Personal;
using DALTATO.Utilities;
using DALTATOArchitectureBase.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace BLL.Personal
{
    public partial class EmployeeRepository : BaseRepository, IRepository<EmployeeModel, int>, IDisposable
    {
        public List<EmployeeModel> GetEmployees(EmployeeSearch employeeSearch, string country, List<int> employeeCodes = null, string filter = "", int year = 0, int month = 0)
        {
            // Codes of HR statuses with HRActive=1, read through Dapper on a short-lived
            // connection; they are used below as the non-"EG" status filter.
            List<int> statusList;
            using (IDbConnection connection = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                string sQuery = "SELECT HRStatusCode from HRStatus where HRActive=1";
                statusList = connection.Query<int>(sQuery).ToList();
            }
            // Both dates stay at today unless a year and a month are both given.
            DateTime BeginDate = DateTime.Today;
            DateTime EndDate = DateTime.Today;
            // Single throws if a config key is missing or appears more than once.
            bool AttendDisplayResignationEmployee = Convert.ToBoolean(dbContext.ConfigParameters.Single(p => p.ConfigKey == "AttendDisplayResignationEmployee").ConfigValue);
            int WFStartPeriodTransaction = Convert.ToInt32(dbContext.ConfigParameters.Single(p => p.ConfigKey == "WFStartPeriodTransaction").ConfigValue);

            // we duduct or add 1 to get the month if the WFStartPeriodTransaction <> 1  (Payroll similar to attendace month)
            int attendMonth = WFStartPeriodTransaction == 1 ? month : month == 1 ? 12 : month - 1;
            // The year steps back only when the period starts mid-month and the month is January,
            // so January maps to December of the year before.
            int attendYear = WFStartPeriodTransaction != 1 && month == 1 ? year - 1 : year;
            if (year > 0 && month > 0)
            {
                // With WFStartPeriodTransaction=21, month=3 and year=Y, the period runs from
                // Y-02-21 to Y-03-20; with a value of 1 it runs from the first of the month to the
                // first of the next month.
                BeginDate = new DateTime(attendYear, attendMonth, WFStartPeriodTransaction);
                EndDate = WFStartPeriodTransaction == 1 ? new DateTime(year, month, WFStartPeriodTransaction).AddMonths(1) : new DateTime(year, month, WFStartPeriodTransaction - 1);
            }

            // These employees are picked by code alone, with no section, status, location or text
            // filter, and their projection has no LevelCode or BankCode.
            var currentEmployeeRelatedToSameLine = employeeCodes == null ? new List<EmployeeModel>()
            : _dbContext.Employees.Where(p => employeeCodes.Contains(p.EmployeeCode)).Select(
                s => new EmployeeModel
                {
                    EmployeeCode = s.EmployeeCode,
                    Name = s.EmployeeCode + " - " + s.Name,
                    Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                    PositionCode = s.PositionCode,
                    SectionCode = s.SectionCode,
                    DivisionCode = s.DivisionCode,
                    HiringDate = s.HiringDate,
                    HiringDateHijri = s.HiringDateHijri,
                    PositionName = _dbContext.Positions.FirstOrDefault(x => x.PositionCode == s.PositionCode).Name,
                    UserId = s.SecurityUsers.Select(p => p.SecurityUserCode).FirstOrDefault(),
                }).ToList();

            // The same list object as above, not a copy.
            List<EmployeeModel> returnedEmployees = currentEmployeeRelatedToSameLine;
            // Because && binds tighter than ||, the employee matching EmpCode is included whatever
            // the section and user-employee lists hold.
            var employees = (from s in _dbContext.Employees
                             where employeeSearch.SectionCode.Contains(s.SectionCode) && employeeSearch.UserEmployees.Contains(s.EmployeeCode) || s.EmployeeCode == employeeSearch.EmpCode
                             select s)
                    .WhereIf(!AttendDisplayResignationEmployee || year == 0 || month == 0, p => country == "EG" ? p.Active == 1 : statusList.Contains((int)p.HRStatusCode))
                    .WhereIf(AttendDisplayResignationEmployee && year > 0 && month > 0, p => p.ResignationDate >= BeginDate)
                    .WhereIf(!AttendDisplayResignationEmployee && year > 0 && month > 0, p => p.ResignationDate > EndDate)
                    .Where(p => (_isLocationMandatory ? employeeSearch.LocationCode == null || p.LocationCode == employeeSearch.LocationCode.Value : employeeSearch.SrchUserLocations.Contains((byte)p.LocationCode)))
                    .Where(p => string.IsNullOrEmpty(employeeSearch.SrchDivisionCode) || p.DivisionCode == employeeSearch.SrchDivisionCode)
                    .Where(p => string.IsNullOrEmpty(filter) || (p.EmployeeCode + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower()) || (p.EmployeeCode + " - " + p.Name).Contains(filter.ToLower()))
                    .WhereIf(employeeSearch.SrchGeneralTypeCode != null, p => p.GeneralTypeCode == employeeSearch.SrchGeneralTypeCode)
                    .Select(s => new EmployeeModel
                    {
                        // Name and Arabic_Name carry a "code - " prefix, which is the form the
                        // text filter above searches.
                        EmployeeCode = s.EmployeeCode,
                        Name = s.EmployeeCode + " - " + s.Name,
                        Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                        PositionCode = s.PositionCode,
                        SectionCode = s.SectionCode,
                        DivisionCode = s.DivisionCode,
                        HiringDate = s.HiringDate,
                        HiringDateHijri = s.HiringDateHijri,
                        PositionName = _dbContext.Positions.FirstOrDefault(x => x.PositionCode == s.PositionCode).Name,
                        UserId = s.SecurityUsers.Select(p => p.SecurityUserCode).FirstOrDefault(),
                        LevelCode = s.LevelCode,
                        BankCode = s.BankCode
                    }).ToList();

            // Only requested employees missing from the filtered result are added, so none appears
            // twice.
            if (employeeCodes != null)
            {
                returnedEmployees.ForEach(p =>
                {
                    if (!employees.Any(x => x.EmployeeCode == p.EmployeeCode))
                    {
                        // Each insert goes to index 0, so the added employees come first, in
                        // reverse of their order in the requested list.
                        employees.Insert(0, p);
                    }
                });
            }            
            return employees;
        }
    }
}
