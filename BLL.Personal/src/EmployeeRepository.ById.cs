/*
 * Loads one employee by code as an EmployeeModel for the personal-data business layer. The
 * repository's _dbContext supplies the employee row plus lookup tables for contract, location,
 * level, position, nationality, division, department and section. Each display name follows the
 * repository's LanguageId: Arabic_Name when it is Arabic, Name otherwise.
 */
using BLL.Base;
using DAL.Personal;
using Models.Personal;
using Models.Base;
using System;
using System.Linq;
using System.Data.Entity;

namespace BLL.Personal
{
    public partial class EmployeeRepository : BaseRepository, IRepository<EmployeeModel, int>, IDisposable
    {



        /// <summary>
        /// Returns null when no employee has this code, and throws when more than one does.
        /// </summary>
        public EmployeeModel GetById(int id)
        {
      

            // The projection only builds the query; nothing runs until SingleOrDefault. Each
            // lookup name is a correlated subquery on the matching code that falls back to null
            // through FirstOrDefault when no lookup row exists. StandardNet, ResidenceNumber and
            // ManagerCode come from the employee's extension record. ManagerSectionName takes the
            // ManagerCode of the employee's section, finds the employee with that code and joins
            // code and name with a dash. For example, manager 12 with name Sami gives "12-Sami",
            // using the Arabic name instead when LanguageId is Arabic.
            var query = _dbContext.Employees.Where(p => p.EmployeeCode == id).Select(s => new EmployeeModel
            {
                LocationCode = s.LocationCode,
                EmployeeCode = s.EmployeeCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
                SectionCode = s.SectionCode,
                DepartmentCode = s.DepartmentCode,
                DivisionCode = s.DivisionCode,
                PositionCode = s.PositionCode,
                TotalSalary = s.TotalSalary,
                CurrencyCode = s.CurrencyCode,
                StandardNet = s.EmployeesExtend.StandardNet,
                HiringDate = s.HiringDate,
                HiringDateHijri = s.HiringDateHijri,
                ContractExpireDate = s.ContractExpireDate,
                ContractDate = s.ContractDate,
                ContractName = _dbContext.Contracts.Where(p => p.ContractCode == s.ContractCode).Select(p => LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name).FirstOrDefault(),

                LevelCode = s.LevelCode,
                ContractCode = s.ContractCode,
                CostCenter = s.CostCenter,
                ShortName = s.ShortName,
                ShortNameAr = s.ShortNameAr,
                Active = s.Active,
                ResidenceNumber = _dbContext.EmployeesExtends.Where(e => e.EmployeeExtendCode == s.EmployeeCode).Select(e => e.ResidenceNumber).FirstOrDefault(),

                ManagerCode = _dbContext.EmployeesExtends.Where(e => e.EmployeeExtendCode == s.EmployeeCode).Select(e => e.ManagerCode).FirstOrDefault(),

                LocationName = _dbContext.Locations.Where(p => p.LocationCode == s.LocationCode).Select(p => LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name).FirstOrDefault(),

                LevelName = _dbContext.Levels.Where(p => p.LevelCode == s.LevelCode).Select(p => LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name).FirstOrDefault(),
                PositionName = _dbContext.Positions.Where(p => p.PositionCode == s.PositionCode).Select(p => LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name).FirstOrDefault(),
                NationalityName = LanguageId == Languages.Arabic ? _dbContext.Nationalities.FirstOrDefault(p => p.NationalityCode == s.NationalityCode).Arabic_Name : _dbContext.Nationalities.FirstOrDefault(p => p.NationalityCode == s.NationalityCode).Name,

                DivisionName = _dbContext.Divisions.Where(p => p.DivisionCode == s.DivisionCode).Select(p => LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name).FirstOrDefault(),
                DepartmentName = _dbContext.Departments.Where(p => p.DepartmentCode == s.DepartmentCode).Select(p => LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name).FirstOrDefault(),
                SectionName = _dbContext.Sections.Where(p => p.SectionCode == s.SectionCode).Select(p => LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name).FirstOrDefault(),

                ManagerSectionName = _dbContext.Sections.Where(p => p.SectionCode == s.SectionCode).Select(p => p.ManagerCode).Select(managerCode => _dbContext.Employees.Where(employee => employee.EmployeeCode == managerCode).Select(employee => LanguageId == Languages.Arabic ? (employee.EmployeeCode + "-" + employee.Arabic_Name) : (employee.EmployeeCode + "-" + employee.Name)).FirstOrDefault()).FirstOrDefault()


            });
            // SingleOrDefault runs the whole projection at this point, so any error in the lookups
            // appears here rather than where the query was built.
            return query.SingleOrDefault();
        }
    }
}
