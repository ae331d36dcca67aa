/*
 * Works out which employees and sections a logged-in user may see, and which employees they get
 * full options for. GetUserSectionsEmployeePrivilage starts from GetUserEmployeePrivilage, which
 * asks GetEmployeeManagerType what kind of organizational unit the user's employee manages and
 * then lists the employees of the units they manage. Per-user rows in UserEmployeeOrganizations
 * then remove or add employees, and a location filter follows. Sections and lower-security
 * employees are derived from the result. The last two public methods stand apart: one lists
 * authority codes delegated for today, and the other maps the privileges of a menu.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using BLL.Base;
using DAL.Common;
using Models.Common;
using AutoMapper;
using DAL.WorkFlow;
namespace BLL.Common
{
    public partial class SecurityRepository : BaseRepository
    {
        /// <summary>
        /// Each constant is compared with the AddOrganizationStructureFrom config value in
        /// GetEmployeeManagerType. Only the constant equal to that value lets its unit table be
        /// checked for the manager.
        /// </summary>
        private const int StructureFromLocation = 68;
        private const int StructureFromOrg9 = 69;
        private const int StructureFromOrg8 = 70;
        private const int StructureFromOrg7 = 71;
        private const int StructureFromOrg6 = 72;
        private const int StructureFromOrg5 = 73;
        private const int StructureFromOrg4 = 74;

        /// <summary>
        /// The order of the steps matters. Exceptions change the manager-derived list before
        /// location filtering, so an added employee must still pass the location filter. Example: a
        /// derived list {1,2,3}, a Status 0 row for 2 and a Status 1 row for 7 give {1,3,7} before
        /// filtering.
        /// </summary>
        public EmployeePrivilage GetUserSectionsEmployeePrivilage(LoggedUser user)
        {
            // Single throws unless exactly one LocationManadatory row exists. When the value is
            // true, employees must share the user's location; otherwise any employee with a
            // positive location code passes.
            var _isLocationMandatory = Convert.ToBoolean(dbContext.ConfigParameters.Single(p => p.ConfigKey == "LocationManadatory").ConfigValue);
            var empP = new EmployeePrivilage();
            // A user with no employee code is looked up as employee 0.
            var userEmployees = GetUserEmployeePrivilage(user.EmployeeCode.GetValueOrDefault());
            var userEmployeeOrganization = dbContext.UserEmployeeOrganizations.Where(x => x.UserCode == user.UserCode).ToList();

            // Status 0 rows remove an employee and Status 1 rows add one; other status values are
            // ignored.
            var decrease = userEmployeeOrganization.Where(x => x.Status == 0).Select(x => x.EmployeeCode).ToList();
            var add = userEmployeeOrganization.Where(x => x.Status == 1).Select(x => x.EmployeeCode).ToList();

            // Except also drops duplicates from the derived list, but AddRange can add a code
            // again. The Employees query below selects employee rows rather than list entries.
            userEmployees = userEmployees.Except(decrease).ToList();
            userEmployees.AddRange(add);
            //تعیین فیلتر مکان خدمت پرسنل
            userEmployees = dbContext.Employees.Where(p => userEmployees.Contains(p.EmployeeCode))
                .Where(p => _isLocationMandatory ? p.LocationCode == user.LocationCode : p.LocationCode.GetValueOrDefault() > 0)
                .Select(p => p.EmployeeCode)
                .ToList();

            // Sections come only from the filtered list, so an employee dropped by the location
            // filter contributes no section.
            var s = dbContext.Employees.Where(x => userEmployees.Contains(x.EmployeeCode)).Select(x => x.SectionCode).Distinct().ToList();
            // Security must be strictly below the user's SecurityLevel, so an employee at the same
            // level gets no full options.
            var securityEmployeeCodes = dbContext.Employees.Where(x => userEmployees.Contains(x.EmployeeCode) && x.Security < user.SecurityLevel).Select(x => x.EmployeeCode).ToList();
            // The user's own code skips every filter, so it is in UserEmployeesFullOption even
            // when it is absent from UserEmployees. A user with no employee code adds 0.
            securityEmployeeCodes.Add(user.EmployeeCode.GetValueOrDefault());

            empP.UserEmployees = userEmployees;
            empP.UserSections = s;
            empP.UserEmployeesFullOption = securityEmployeeCodes;

            return empP;
        }
        /// <summary>
        /// Only the branch for the kind returned by GetEmployeeManagerType runs. For the default
        /// پرسنل kind no branch matches, and the empty list is returned.
        /// </summary>
        public List<int> GetUserEmployeePrivilage(int employeeCode)
        {
            List<int> s = new List<int>();
            int managerType = GetEmployeeManagerType(employeeCode);
            if (managerType == (int)Models.Enums.EnumOrganization.حوزه)
            {
                // Example: an employee managing two Org9 rows gets the employees of both, since
                // Contains is tested against every collected code.
                var org9Lst = dbContext.Org9.Where(w => w.ManagerCode == employeeCode).Select(x => x.Org9Code).ToList();
                s = dbContext.Employees.Where(x => org9Lst.Contains(x.Org9Code)).Select(x => x.EmployeeCode).ToList();
            }
            else if (managerType == (int)Models.Enums.EnumOrganization.پژوهشکده)
            {
                var org8Lst = dbContext.Org8.Where(w => w.ManagerCode == employeeCode).Select(x => x.Org8Code).ToList();
                s = dbContext.Employees.Where(x => org8Lst.Contains(x.Org8Code)).Select(x => x.EmployeeCode).ToList();
            }
            else if (managerType == (int)Models.Enums.EnumOrganization.فنی)
            {
                var org7Lst = dbContext.Org7.Where(w => w.ManagerCode == employeeCode).Select(x => x.Org7Code).ToList();
                s = dbContext.Employees.Where(x => org7Lst.Contains(x.Org7Code)).Select(x => x.EmployeeCode).ToList();
            }
            else if (managerType == (int)Models.Enums.EnumOrganization.فنی_تخصصی)
            {
                var org6Lst = dbContext.Org6.Where(w => w.ManagerCode == employeeCode).Select(x => x.Org6Code).ToList();
                // Employees are chosen by comparing their Org6Code with the Org6 codes this
                // employee manages.
                s = dbContext.Employees.Where(x => org6Lst.Contains(x.Org6Code)).Select(x => x.EmployeeCode).ToList();
            }
            else if (managerType == (int)Models.Enums.EnumOrganization.فنی_پشتیبانی)
            {
                var org5Lst = dbContext.Org5.Where(w => w.ManagerCode == employeeCode).Select(x => x.Org5Code).ToList();
                s = dbContext.Employees.Where(x => org5Lst.Contains(x.Org5Code)).Select(x => x.EmployeeCode).ToList();
            }
            else if (managerType == (int)Models.Enums.EnumOrganization.تشکیلات)
            {
                var org4Lst = dbContext.Org4.Where(w => w.ManagerCode == employeeCode).Select(x => x.Org4Code).ToList();
                // Only managers of an Org4 row reach this branch; employees are chosen by
                // comparing their Org4Code with the Org4 codes this employee manages.
                s = dbContext.Employees.Where(x => org4Lst.Contains(x.Org4Code)).Select(x => x.EmployeeCode).ToList();
            }
            else if (managerType == (int)Models.Enums.EnumOrganization.مکان)
            {
                var locationCodes = dbContext.Locations.Where(w => w.ManagerCode == employeeCode).Select(x => x.LocationCode).ToList();
                s = dbContext.Employees.Where(x => locationCodes.Contains(x.LocationCode.Value)).Select(x => x.EmployeeCode).ToList();
            }
            else if (managerType == (int)Models.Enums.EnumOrganization.واحد_سازمانی)
            {
                var divisionCodes = dbContext.Divisions.Where(w => w.ManagerCode == employeeCode).Select(x => x.DivisionCode).ToList();
                s = dbContext.Employees.Where(x => divisionCodes.Contains(x.DivisionCode)).Select(x => x.EmployeeCode).ToList();
            }
            else if (managerType == (int)Models.Enums.EnumOrganization.بخش)
            {
                var departmentCodes = dbContext.Departments.Where(w => w.ManagerCode == employeeCode).Select(x => x.DepartmentCode).ToList();
                s = dbContext.Employees.Where(x => departmentCodes.Contains(x.DepartmentCode)).Select(x => x.EmployeeCode).ToList();
            }
            else if (managerType == (int)Models.Enums.EnumOrganization.قسمت)
            {
                var sectionCodes = dbContext.Sections.Where(w => w.ManagerCode == employeeCode).Select(x => x.SectionCode).ToList();
                s = dbContext.Employees.Where(x => sectionCodes.Contains(x.SectionCode)).Select(x => x.EmployeeCode).ToList();
            }
            else if (managerType == (int)Models.Enums.EnumOrganization.پست)
            {
                var employeeExtendCodes = dbContext.EmployeesExtend.Where(w => w.ManagerCode == employeeCode).Select(x => x.EmployeeExtendCode).ToList();
                s = dbContext.Employees.Where(x => employeeExtendCodes.Contains(x.EmployeeCode)).Select(x => x.EmployeeCode).ToList();
            }
            return s;
        }
        /// <summary>
        /// The first kind found is returned, checked in a fixed order. The location and Org9 to
        /// Org4 checks apply only when the config value equals their constant, so at most one of
        /// those table queries runs. The Divisions, Departments, section and EmployeesExtend checks
        /// always follow in that order. Example: with config value 70 and an employee who manages
        /// both an Org8 row and a division, the پژوهشکده kind is returned; with any other value,
        /// the واحد_سازمانی kind is returned.
        /// </summary>
        private int GetEmployeeManagerType(int employeeId)
        {
            int managerType = (int)Models.Enums.EnumOrganization.پرسنل;
            // The config value is read on every call, and Convert.ToInt16 needs it to be numeric
            // text within short range.
            var val = Convert.ToInt16(dbContext.ConfigParameters.FirstOrDefault(p => p.ConfigKey == "AddOrganizationStructureFrom").ConfigValue);
            if (val == StructureFromLocation && dbContext.Locations.Any(w => w.ManagerCode == employeeId))
            { return managerType = (int)Models.Enums.EnumOrganization.مکان; };

            if (val == StructureFromOrg9 && dbContext.Org9.Any(e => e.ManagerCode == employeeId))
            { return managerType = (int)Models.Enums.EnumOrganization.حوزه; };

            if (val == StructureFromOrg8 && dbContext.Org8.Any(e => e.ManagerCode == employeeId))
            { return managerType = (int)Models.Enums.EnumOrganization.پژوهشکده; };

            if (val == StructureFromOrg7 && dbContext.Org7.Any(e => e.ManagerCode == employeeId))
            { return managerType = (int)Models.Enums.EnumOrganization.فنی; };

            if (val == StructureFromOrg6 && dbContext.Org6.Any(e => e.ManagerCode == employeeId))
            { return managerType = (int)Models.Enums.EnumOrganization.فنی_تخصصی; };

            if (val == StructureFromOrg5 && dbContext.Org5.Any(e => e.ManagerCode == employeeId))
            { return managerType = (int)Models.Enums.EnumOrganization.فنی_پشتیبانی; };

            if (val == StructureFromOrg4 && dbContext.Org4.Any(e => e.ManagerCode == employeeId))
            { return managerType = (int)Models.Enums.EnumOrganization.تشکیلات; };

            if (dbContext.Divisions.Any(w => w.ManagerCode == employeeId))
            { return managerType = (int)Models.Enums.EnumOrganization.واحد_سازمانی; };

            if (dbContext.Departments.Any(w => w.ManagerCode == employeeId))
            { return managerType = (int)Models.Enums.EnumOrganization.بخش; };

            // Section managers are found through employees' Section navigation, so a manager is
            // detected only when some employee belongs to a section they manage.
            if (dbContext.Employees.Any(w => w.Section.ManagerCode == employeeId))
            { return managerType = (int)Models.Enums.EnumOrganization.قسمت; };

            // The same holds here: the manager must be reachable through some employee's
            // EmployeesExtend.
            if (dbContext.Employees.Any(w => w.EmployeesExtend.ManagerCode == employeeId))
            { return managerType = (int)Models.Enums.EnumOrganization.پست; };



            // No check matched, so the caller gets an empty list for this default kind.
            return managerType;
        }
        /// <summary>
        /// Returns authority codes that active delegations currently give to any of the listed
        /// delegator authorities. Codes already in the input are left out, so an authority is not
        /// returned as its own delegate. There is no Distinct, so a code given by several
        /// delegations appears once for each.
        /// </summary>
        public List<int> GetAuthorityDelegatedLst(List<int> authorityCodeLst)
        {
            // now is read once so both date bounds use the same instant. TruncateTime cuts it to
            // midnight before the FromDate and ToDate comparison.
            var now = DateTime.Now;
            return dbContext.AC_AuthorityDelegation
                .Where(p => p.RowStatusCode == (int)Models.Enums.EnumRowStatus.فعال)
                .Where(p => authorityCodeLst.Contains(p.DelegatorAuthorityCode) && !authorityCodeLst.Contains(p.AuthorityCode))
                .Where(p => p.FromDate <= DbFunctions.TruncateTime(now) && p.ToDate >= DbFunctions.TruncateTime(now))
                .Select(p => p.AuthorityCode)
                .ToList();
        }
        /// <summary>
        /// Loads only the privileges of the given menu whose PrivilegeType is the فرمان value, and
        /// maps them with AutoMapper's static Mapper. A menu with no such rows gives an empty list.
        /// </summary>
        public List<SecurityPrivilegeModel> GetPrivilegeByMenuCode(int menuCode)
        {
            return Mapper.Map<List<SecurityPrivilege>, List<SecurityPrivilegeModel>>(dbContext.SecurityPrivileges
                .Where(p => p.SystemMenuCode == menuCode && p.PrivilegeType == (int)Models.Enums.EnumPrivilegeType.فرمان)
                .ToList());
        }
    }
}
