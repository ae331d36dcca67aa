/*
 * Finds who holds a given approval role relative to an employee, using the organisation tables
 * reached through _dbContext. GetUserTypeLst works in the other direction. It collects the
 * managerial role codes an employee holds by checking which locations, divisions, departments,
 * sections or extended employee records name that employee as manager.
 * GetEmployeeByUserTypeByHirirarcyTrack turns a role code into a holder's employee code. It reads
 * some organisation codes from the request model and others from the employee's own record. It
 * then passes the code to GetEmployeeTargetByEmployee, or to GetEmployeeTargetByUser when the
 * holder is known only as a security user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using DAL.Personal;
using BLL.Base;
using Models.Personal;
using AutoMapper;
using Dapper;
using DAL.Common;
using Models.Common;
using Models.WorkFlow;


namespace BLL.Personal
{
    public partial class EmployeeRepository : BaseRepository, IRepository<EmployeeModel, int>, IDisposable
    {

        /// <summary>
        /// Returns role codes in a fixed order: manager, headManager, headDepartment, chairman,
        /// then safetyOfficer. Each code appears at most once, and each check is its own query. An
        /// employee who manages nothing gets an empty list, not null. For example, someone named as
        /// manager of one department and of one section gets [headDepartment, chairman].
        /// </summary>
        public List<int> GetUserTypeLst(int employeeId, int categoryTypeCode) {
              var lst = new List<int>();
            if (_dbContext.Locations.Any(w => w.ManagerCode == employeeId))//مدیر عامل -مدیرشعبه
            {
                lst.Add((int)DAL.Common.EntityState.manager);
            }
            if (_dbContext.Divisions.Any(w => w.ManagerCode == employeeId))//سرپرست ناحیه-سرپرست مدیریت
            {
                lst.Add((int)DAL.Common.EntityState.headManager); 
            }
            if (_dbContext.Departments.Any(w => w.ManagerCode == employeeId))//سرپرست واحد-سرپرست واحد
            {
                lst.Add((int)DAL.Common.EntityState.headDepartment); 
            }
            // The chairman check goes through employees rather than the sections table. A section
            // manager counts only if at least one employee belongs to that section.
            if (_dbContext.Employees.Any(w => w.Section.ManagerCode == employeeId))//رئیس شعبه
            {
                lst.Add((int)DAL.Common.EntityState.chairman); 
            }
            // Likewise, safetyOfficer is added only when some employee's extended record names
            // this employee as its manager.
            if (_dbContext.Employees.Any(w => w.EmployeesExtend.ManagerCode == employeeId))//مسئول ایمنی پروژه
            {
                lst.Add((int)DAL.Common.EntityState.safetyOfficer); 
            }

            return lst;
        }

        /// <summary>
        /// Resolves userType to a holder code in employeeIdt, then picks the lookup that builds the
        /// result. The source differs by case. Employee, headDepartment, headManager,
        /// projectManager, org4Manager and org5Manager use codes from model. The division-based
        /// roles, both safety officer cases, org6 to org9 and classificationManager start from
        /// employeeId's own record. alt uses userId, and the adviser and journalist roles take a
        /// security user of that type. Where several rows match, FirstOrDefault takes whichever the
        /// query returns first, since no order is given.
        /// </summary>
        public EmployeeModel GetEmployeeByUserTypeByHirirarcyTrack(int employeeId,int userType, int? userId ,HierarchyRequestTrackModel model)
        {
            
           // Starts at 0, and the checks after the switch treat both 0 and null as "no holder
           // found".
           int? employeeIdt = 0;
            switch (userType)
            {
                //هر کارمند
                case (int)DAL.Common.EntityState.employee:
                     // The manager code is projected before FirstOrDefault, so a SectionCode with no
                     // matching section yields no holder.
                     employeeIdt = _dbContext.Sections.Where(w => w.SectionCode == model.SectionCode).Select(e => e.ManagerCode).FirstOrDefault();
                    break;
                case (int)DAL.Common.EntityState.safetyOfficer://مسئول ایمنی پروژه"
                     // Reads ManagerCode from the extended record of employeeId itself, so this
                     // finds that employee's own safety officer.
                     employeeIdt = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.EmployeesExtend.ManagerCode).FirstOrDefault();
                    break;
                case (int)DAL.Common.EntityState.areaAdviser://مشاور حوزه
                case (int)DAL.Common.EntityState.headQuarterParalineJournalist://سردبیر موازی مرکز
                case (int)DAL.Common.EntityState.headQuarterJournalist://سردبیر مرکز
                case (int)DAL.Common.EntityState.headJournalist://سرپرست سردبیر
                     employeeIdt = _dbContext.SecurityUsers.Where(w => w.UserTypeCode ==  userType).Select(a => a.EmployeeCode).FirstOrDefault();
                    break;
                case (int)DAL.Common.EntityState.alt://ALT
                     employeeIdt = _dbContext.SecurityUsers.Where(w => w.SecurityUserCode ==  userId).Select(s => s.EmployeeCode).FirstOrDefault();
                    break;
                case (int)DAL.Common.EntityState.headDepartment://سرپرست واحد
                     employeeIdt = _dbContext.Departments.Where(w => w.DepartmentCode == model.DepartmentCode).Select(e => e.ManagerCode).FirstOrDefault();
                    break;
                case (int)DAL.Common.EntityState.headManager://سرپرست مدیریت
                     employeeIdt = _dbContext.Divisions.Where(w => w.DivisionCode == model.DivisionCode).Select(e => e.ManagerCode).FirstOrDefault();
                    break;
                case (int)DAL.Common.EntityState.manager://مدیرشعبه
                     // Takes the first employee at model.LocationCode and reads its location's
                     // manager. A location with no employees therefore yields no holder, even if
                     // the location has a manager.
                     employeeIdt = _dbContext.Employees.Where(w => w.LocationCode == model.LocationCode).Select(e => e.Location.ManagerCode).FirstOrDefault();
                    break;
                case (int)DAL.Common.EntityState.personalManager://مدیریت منابع انسانی منطقه
                     // These division-based cases walk from employeeId's section to its department
                     // and then its division, and read the role's code there. An employee code
                     // with no matching employee leaves no holder.
                     employeeIdt = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.PersonalManagerCode).FirstOrDefault();
                     break;
                case (int)DAL.Common.EntityState.hR://کارشناس منابع انسانی
                     employeeIdt = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.HRManagerCode).FirstOrDefault();
                     break;
                case (int)DAL.Common.EntityState.chiefAccountant://رئيسحسابداري
                     employeeIdt = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.ChiefAccountantCode).FirstOrDefault();
                    break;
                case (int)DAL.Common.EntityState.financialControler://مدیرکنترل مالی
                    employeeIdt = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.FinancialControlerCode).FirstOrDefault();

                    break;
                case (int)DAL.Common.EntityState.generalManager://معاون مدیر عامل
                    employeeIdt = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.GeneralManagerCode).FirstOrDefault();

                    break;
                case (int)DAL.Common.EntityState.governmentRelationsOfficer://مسئول روابط عمومي
                    employeeIdt = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.GovernmentRelationsOfficer).FirstOrDefault();

                    break;
                case (int)DAL.Common.EntityState.directorOfHumanResources://مدير منابع انساني
                    employeeIdt = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.DirectorOfHumanResourcesCode).FirstOrDefault();

                    break;
                case (int)DAL.Common.EntityState.accountant://حسابدار
                    employeeIdt = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.AccountantCode).FirstOrDefault();
                    break;
                //مدیر هسته
                case (int)DAL.Common.EntityState.org4Manager:
                    string org4Code;
                    org4Code = model.Org4Code;
                    // org4 and org5 take their code from the request model. org6 to org9 below
                    // first read the code from the employee's own record.
                    employeeIdt = _dbContext.Org4.Where(w => w.Org4Code == org4Code).Select(e => e.ManagerCode).FirstOrDefault();
                    break;
                case (int)DAL.Common.EntityState.org5Manager://مدیر حرفه
                    string org5Code;
                    org5Code = model.Org5Code;
                    employeeIdt = _dbContext.Org5.Where(w => w.Org5Code == org5Code).Select(e => e.ManagerCode).FirstOrDefault();
                    break;
                case (int)DAL.Common.EntityState.org6Manager://مدیر مرکزیت
                    string org6Code;
                    // Uses two queries: the employee's Org6Code, then that unit's manager. If no
                    // employee matches, org6Code is null.
                    org6Code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Org6Code).FirstOrDefault();
                    employeeIdt = _dbContext.Org6.Where(w => w.Org6Code == org6Code).Select(e => e.ManagerCode).FirstOrDefault();
                    break;
                case (int)DAL.Common.EntityState.org7Manager://مدیر زیر مرکزیت
                    string org7Code;
                    org7Code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Org7Code).FirstOrDefault();
                    employeeIdt = _dbContext.Org7.Where(w => w.Org7Code == org7Code).Select(e => e.ManagerCode).FirstOrDefault();

                    break;
                case (int)DAL.Common.EntityState.org8Manager://مدیر ردیف 
                    string org8Code;
                    org8Code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Org8Code).FirstOrDefault();
                    employeeIdt = _dbContext.Org8.Where(w => w.Org8Code == org8Code).Select(e => e.ManagerCode).FirstOrDefault();

                    break;
                case (int)DAL.Common.EntityState.org9Manager://مدیر رشته
                    string org9Code;
                    org9Code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Org9Code).FirstOrDefault();
                    employeeIdt = _dbContext.Org9.Where(w => w.Org9Code == org9Code).Select(e => e.ManagerCode).FirstOrDefault();

                    break;
                case (int)DAL.Common.EntityState.classificationManager://مدیر طبقه
                    byte? generalTypeCode;
                    generalTypeCode = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.GeneralTypeCode).FirstOrDefault();
                    // The byte? code is widened to int? so that it can be compared with
                    // GeneralTypeCode.
                    employeeIdt = _dbContext.GeneralTypes.Where(w => w.GeneralTypeCode == (int?)generalTypeCode).Select(e => e.ManagerCode).FirstOrDefault();

                    break;
                case (int)DAL.Common.EntityState.projectManager://مدیر پروژه
                    employeeIdt = _dbContext.Projects.Where(w => w.ProjectCode == model.ProjectCode).Select(e => e.ManagerCode).FirstOrDefault();

                    break;
                case (int)DAL.Common.EntityState.chairman2://رئیس شعبه 2
                    // Like the employee case, a missing section yields no holder.
                    employeeIdt = _dbContext.Sections.Where(w => w.SectionCode == model.SectionCode).Select(e => e.ManagerCode2).FirstOrDefault();
                    break;
                case (int)DAL.Common.EntityState.safetyOfficer2://مسئول ايمني پروژه2
                    employeeIdt = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.EmployeesExtend.ManagerCode2).FirstOrDefault();
                    break;
                default:
                    // Codes above 50 with no named case are treated as security-user roles, and
                    // the first security user of that type supplies the employee code. The break
                    // inside this branch leaves the switch just as the outer break does.
                    if (userType > 50)
                    {
                        employeeIdt = _dbContext.SecurityUsers.Where(w => w.UserTypeCode == userType).Select(a => a.EmployeeCode).FirstOrDefault();
                        break;
                    }
                    else
                    {
                        // Any other code of 50 or less resolves to the employee itself. For
                        // example, an unnamed code 7 returns employeeId's own record.
                        employeeIdt = employeeId;
                    }

                 break;
            }
           
           
            #region new
            var returnValue = new EmployeeModel();
            // Applies to whichever case set employeeIdt. A named case whose code exceeds 50 also
            // gets this fallback when it found no holder.
            if (userType > 50)
            {
                if (employeeIdt == 0 || employeeIdt == null)
                {
                    // If the user type is flagged as having an employee, employeeIdt is passed as
                    // it is (0 or null) to GetEmployeeTargetByEmployee. Otherwise the role is
                    // resolved through a security user.
                    if (dbContext.UserTypes.Any(w => w.UserTypeCode == userType && w.HaveEmployee == true))
                    {
                        returnValue = GetEmployeeTargetByEmployee(employeeIdt);
                        return returnValue;
                    }
                    else
                    {
                        // A userId given by the caller is kept. Worked example: userType 60 has no
                        // case, and a security user of type 60 exists but has no EmployeeCode. The
                        // default case yields null and HaveEmployee is false. With userId null,
                        // that user's SecurityUserCode is fetched here and passed to
                        // GetEmployeeTargetByUser.
                        if (userId == null)
                        {
                            userId = _dbContext.SecurityUsers.Where(w => w.UserTypeCode == userType).Select(a => a.SecurityUserCode).FirstOrDefault();
                        }
                        returnValue = GetEmployeeTargetByUser(userId);
                        return returnValue;
                    }
                }
            }
            // alt resolves from userId. If that security user has no employee code, the user
            // itself becomes the target.
            if (userType == (int)DAL.Common.EntityState.alt)
            {
                if (employeeIdt == 0 || employeeIdt == null)
                {
                    returnValue = GetEmployeeTargetByUser(userId);
                    return returnValue;
                }

            }
            #endregion
            // Every path that found a holder ends here, including alt and codes above 50 when the
            // code is nonzero. A 0 or null code for a role of 50 or less also reaches here
            // unchanged.
            returnValue = GetEmployeeTargetByEmployee(employeeIdt);
            return returnValue;
        }




    }
}
