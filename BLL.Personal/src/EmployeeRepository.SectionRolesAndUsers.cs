/*
 * Resolves employee records for role holders and logged-in users by querying the data context.
 * GetEmployeeTypeBySection turns a user type into an employee code, mostly by taking any employee
 * of the given section and following its section, department, division or location to a role code.
 * It then passes that code, or the user id, to GetEmployeeTargetByEmployee or
 * GetEmployeeTargetByUser. The other methods project employees into EmployeeModel, prefix display
 * names with the employee code, and match users through each employee's first linked security
 * user.
 */
using AutoMapper;
using BLL.Base;
using BLL.Personal;
using DAL.Common;
using DAL.Personal;
using Models.Base;
using Models.Common;
using Models.Personal;
using System.Collections.Generic;
using System.Linq;

namespace BLL.Personal
{
    public partial class EmployeeRepository : BaseRepository, IRepository<EmployeeModel, int>
    {
        /// <summary>
        /// Picks the employee code for the role named by userType, then loads that employee. A null
        /// or 0 code can fall back to loading by userId.
        /// </summary>
        public EmployeeModel GetEmployeeTypeBySection(string sectionCode, int userType, int? userId)
        {
            // Both 0 and null mean "no code found" in the checks after the switch.
            int? managerCode = 0;
            switch (userType)
            {
                case (int)BaseEnum.UserType.Manager:
                    // Every section-based case reads from the first employee with this section
                    // code. If the section has no employees, FirstOrDefault returns the default,
                    // and the code counts as not found.
                    managerCode = _dbContext.Employees.Where(w => w.SectionCode == sectionCode).Select(e => e.Section.ManagerCode).FirstOrDefault();
                    break;
                case (int)BaseEnum.UserType.TMK:
                case (int)BaseEnum.UserType.HRDTMK:
                case (int)BaseEnum.UserType.HRLEVEL2:
                case (int)BaseEnum.UserType.HR:
                    // These types are not tied to a section. The code comes from the first
                    // security user of that type, whatever sectionCode is.
                    managerCode = _dbContext.SecurityUsers.Where(w => w.UserTypeCode == userType).Select(a => a.EmployeeCode).FirstOrDefault();
                    break;
                case (int)BaseEnum.UserType.Timekeeper:
                    // Timekeeper is resolved through the caller's own security user, not the
                    // section or the type.
                    managerCode = _dbContext.SecurityUsers.Where(w => w.SecurityUserCode == userId).Select(s => s.EmployeeCode).FirstOrDefault();
                    break;
                case (int)BaseEnum.UserType.Supervisor:
                    // Supervisor goes one level up, to the department manager. Director goes to
                    // the division manager, and LM to the employee's location manager.
                    managerCode = _dbContext.Employees.Where(w => w.SectionCode == sectionCode).Select(e => e.Section.Department.ManagerCode).FirstOrDefault();
                    break;
                case (int)BaseEnum.UserType.Director:
                    managerCode = _dbContext.Employees.Where(w => w.SectionCode == sectionCode).Select(e => e.Section.Department.Division.ManagerCode).FirstOrDefault();
                    break;
                case (int)BaseEnum.UserType.LM:
                    managerCode = _dbContext.Employees.Where(w => w.SectionCode == sectionCode).Select(e => e.Location.ManagerCode).FirstOrDefault();
                    break;
                case (int)BaseEnum.UserType.PM:
                    managerCode = _dbContext.Employees.Where(w => w.SectionCode == sectionCode).Select(e => e.Section.Department.Division.PersonalManagerCode).FirstOrDefault();
                    break;
                case (int)BaseEnum.UserType.HRM:
                    managerCode = _dbContext.Employees.Where(w => w.SectionCode == sectionCode).Select(e => e.Section.Department.Division.HRManagerCode).FirstOrDefault();
                    break;
                case (int)BaseEnum.UserType.ChiefAccountant:
                    managerCode = _dbContext.Employees.Where(w => w.SectionCode == sectionCode).Select(e => e.Section.Department.Division.ChiefAccountantCode).FirstOrDefault();
                    break;
                case (int)BaseEnum.UserType.FinancialControler:
                    managerCode = _dbContext.Employees.Where(w => w.SectionCode == sectionCode).Select(e => e.Section.Department.Division.FinancialControlerCode).FirstOrDefault();
                    break;
                case (int)BaseEnum.UserType.Advisor:
                    managerCode = _dbContext.Employees.Where(w => w.SectionCode == sectionCode).Select(e => e.Section.Department.Division.GeneralManagerCode).FirstOrDefault();
                    break;
                case (int)BaseEnum.UserType.GRO:
                    managerCode = _dbContext.Employees.Where(w => w.SectionCode == sectionCode).Select(e => e.Section.Department.Division.GovernmentRelationsOfficer).FirstOrDefault();
                    break;
                case (int)BaseEnum.UserType.DHR:
                    managerCode = _dbContext.Employees.Where(w => w.SectionCode == sectionCode).Select(e => e.Section.Department.Division.DirectorOfHumanResourcesCode).FirstOrDefault();
                    break;
                case (int)BaseEnum.UserType.FinancialAccountant:
                    managerCode = _dbContext.Employees.Where(w => w.SectionCode == sectionCode).Select(e => e.Section.Department.Division.AccountantCode).FirstOrDefault();
                    break;
                case (int)BaseEnum.UserType.Assistant_Supervisor:
                    // Assistant_Supervisor uses the section's second manager field, not
                    // ManagerCode.
                    managerCode = _dbContext.Employees.Where(w => w.SectionCode == sectionCode).Select(e => e.Section.ManagerCode2).FirstOrDefault();
                    break;
                default:
                    // Types numbered above Administrator that no case lists act like the role-wide
                    // cases above. Lower unlisted types get 0 and resolve by employee code below.
                    if (userType > (int)BaseEnum.UserType.Administrator)
                        managerCode = _dbContext.SecurityUsers.Where(w => w.UserTypeCode == userType).Select(a => a.EmployeeCode).FirstOrDefault();
                    else
                        managerCode = 0;
                    break;
            }

            var manager = new EmployeeModel();
            // Runs only for types above Administrator that found no code. For example, a type with
            // no security user gives null here. If that type is not flagged HaveEmployee, the
            // employee is then loaded by userId.
            if (userType > (int)BaseEnum.UserType.Administrator && (managerCode == 0 || managerCode == null))
            {
                // When HaveEmployee is set, the still-empty managerCode is passed on by employee
                // code, not by user.
                var userCheck = dbContext.UserTypes.Any(w => w.UserTypeCode == userType && w.HaveEmployee == true);
                if (userCheck)
                    manager = GetEmployeeTargetByEmployee(managerCode);
                else
                    manager = GetEmployeeTargetByUser(userId);
            }
            else if (userType == (int)BaseEnum.UserType.Timekeeper && (managerCode == 0 || managerCode == null))
            {
                // A Timekeeper whose security user has no employee code falls back to lookup by
                // user id.
                manager = GetEmployeeTargetByUser(userId);
            }
            else
            {
                // Runs for every found code and for lower types left at 0.
                manager = GetEmployeeTargetByEmployee(managerCode);
            }

            return manager;
        }

        /// <summary>
        /// Filters on the employee code, so the list holds zero or one entry when codes are unique.
        /// The result includes DivisionCode and CurrencyCode.
        /// </summary>
        public List<EmployeeModel> GetCurrentEmployees(int empCode)
        {
            return _dbContext.Employees.Where(p => p.EmployeeCode == empCode).Select(s => new EmployeeModel
            {
                EmployeeCode = s.EmployeeCode,
                Name = s.EmployeeCode + " - " + s.Name,
                Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                PositionCode = s.PositionCode,
                SectionCode = s.SectionCode,
                DivisionCode = s.DivisionCode,
                HiringDate = s.HiringDate,
                HiringDateHijri = s.HiringDateHijri,
                CurrencyCode = s.CurrencyCode
            }).ToList();
        }

        public List<EmployeeModel> GetCurrentUser(int userId)
        {
            // UserId is projected before the filter, from the employee's first security user only.
            // An employee whose matching user is not first is not returned.
            return _dbContext.Employees.Select(s => new EmployeeModel
            {
                EmployeeCode = s.EmployeeCode,
                Name = s.EmployeeCode + " - " + s.Name,
                Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                PositionCode = s.PositionCode,
                SectionCode=s.SectionCode,
                HiringDate=s.HiringDate,
                HiringDateHijri=s.HiringDateHijri,
                UserId = s.SecurityUsers.Select(p => p.SecurityUserCode).FirstOrDefault()
            }).Where(p => p.UserId == userId).ToList();
        }

        /// <summary>
        /// Uses the same first-security-user match and returns 0 when no employee matches.
        /// </summary>
        public int GetEmployeeCodeByUserId(int userId)
        {
            return _dbContext.Employees.Where(p => p.SecurityUsers.Select(x => x.SecurityUserCode).FirstOrDefault() == userId).Select(s => s.EmployeeCode).FirstOrDefault();
        }

        public EmployeeModel GetEmployeeByUserId(int userId)
        {
            // Returns null when nothing matches. The result carries EMail, but not the division or
            // currency fields.
            return _dbContext.Employees.Where(p => p.SecurityUsers.Select(x => x.SecurityUserCode).FirstOrDefault() == userId).Select(s => new EmployeeModel
            {
                EmployeeCode = s.EmployeeCode,
                Name = s.EmployeeCode + " - " + s.Name,
                Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                PositionCode = s.PositionCode,
                SectionCode = s.SectionCode,
                HiringDate = s.HiringDate,
                HiringDateHijri = s.HiringDateHijri,
                EMail = s.EMail 
            }).FirstOrDefault();
        }
    }
}
