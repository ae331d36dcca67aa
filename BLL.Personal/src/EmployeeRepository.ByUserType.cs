/*
 * Resolves which employee record stands behind a workflow user type for a given employee, and
 * returns it as an EmployeeModel. A switch on userType picks an employee code in one of several
 * ways: taking employeeId as is, following the employee's section, department, division, location,
 * org or project links to a manager field, reading a division row picked by hirarchyCode, reading
 * a section picked by otherSectionCode, or reading the security users table. A second step turns
 * that code into the result through GetEmployeeTargetByEmployee or GetEmployeeTargetByUser. The
 * user-based path is taken only for type 15 or types above 50 when no employee code was found. All
 * queries go through the repository's database context.
 */
using AutoMapper;
using BLL.Base;
using DAL.Personal;
using Models.Base;
using Models.Personal;
using Models.WorkFlow;
using DALTATO.Utilities;
using DALTATOArchitectureBase;
using DALTATOWeb.Helper;
using System.Linq;


namespace BLL.Personal
{
    public partial class EmployeeRepository : BaseRepository, IRepository<EmployeeModel, int>
    {
        /// <summary>
        /// otherSectionCode is read only by cases 19 to 21, and hirarchyCode only by the
        /// division-based cases 23 to 29, 38 and 39; userId is read by case 15 and by the fallbacks
        /// after the switch.
        /// </summary>
        public EmployeeModel GetEmployeeByUserType(int employeeId, int userType, int? userId, string otherSectionCode = "", string hirarchyCode = "")
        {

            // Starts at 0 rather than null. Every switch branch overwrites it, and the later tests
            // treat 0 and null alike as "no employee found".
            int? code = 0;
            switch (userType)
            {
                // Type 40 needs no lookup: the requested employee is the target.
                case 40:
                    code = employeeId;
                    break;
                // Cases 1 and 2 follow different links from the same employee, the section's
                // manager and the extended record's manager. If no employee row matches,
                // FirstOrDefault gives the default value instead of throwing.
                case 1:
                    code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.ManagerCode).FirstOrDefault();
                    break;
                case 2:
                    code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.EmployeesExtend.ManagerCode).FirstOrDefault();
                    break;
                // These four types are resolved from the first security user whose UserTypeCode
                // equals the type itself, not from employeeId. The query has no ordering, so with
                // several such users any one of them may be returned.
                case 10:
                case 11:
                case 12:
                case 13:
                    code = _dbContext.SecurityUsers.Where(w => w.UserTypeCode == userType).Select(a => a.EmployeeCode).FirstOrDefault();
                    break;
                // Type 15 looks up the employee linked to the given security user. If that user
                // has no employee, code ends as null or 0, and the dispatch below falls back to
                // the user-based lookup.
                case 15:
                    code = _dbContext.SecurityUsers.Where(w => w.SecurityUserCode == userId).Select(s => s.EmployeeCode).FirstOrDefault();
                    break;
                // Cases 16 and 17 climb from the employee's section to its department or division
                // and take that level's manager.
                case 16:
                    code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.ManagerCode).FirstOrDefault();
                    break;
                case 17:
                    code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.ManagerCode).FirstOrDefault();
                    break;
                case 18:
                    code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Location.ManagerCode).FirstOrDefault();
                    break;
                // Cases 19 to 21 ignore employeeId and start from the section named by
                // otherSectionCode, returning the manager of that section, its department or its
                // division.
                case 19:
                    code = _dbContext.Sections.Where(w => w.SectionCode == otherSectionCode).Select(e => e.ManagerCode).FirstOrDefault();
                    break;
                case 20:
                    code = _dbContext.Sections.Where(w => w.SectionCode == otherSectionCode).Select(e => e.Department.ManagerCode).FirstOrDefault();
                    break;
                case 21:
                    code = _dbContext.Sections.Where(w => w.SectionCode == otherSectionCode).Select(e => e.Department.Division.ManagerCode).FirstOrDefault();
                    break;
                case 23:
                    // A non-empty hirarchyCode selects the division directly. Otherwise the
                    // division is reached through the employee's section and department. The same
                    // two-way pattern repeats for cases 24 to 29, 38 and 39, each reading a
                    // different division field.
                    if (!string.IsNullOrEmpty(hirarchyCode))
                    {
                        code = _dbContext.Divisions.Where(w => w.DivisionCode == hirarchyCode).Select(e => e.PersonalManagerCode).FirstOrDefault();
                    }
                    else
                    {
                        // Here the division comes from the employee's own chain, so an employee
                        // without a section gives no result for this branch.
                        code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.PersonalManagerCode).FirstOrDefault();
                    }

                    break;
                case 24:
                    if (!string.IsNullOrEmpty(hirarchyCode))
                    {
                        code = _dbContext.Divisions.Where(w => w.DivisionCode == hirarchyCode).Select(e => e.HRManagerCode).FirstOrDefault();
                    }
                    else
                    {
                        code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.HRManagerCode).FirstOrDefault();
                    }
                    break;
                case 25:
                    if (!string.IsNullOrEmpty(hirarchyCode))
                    {
                        code = _dbContext.Divisions.Where(w => w.DivisionCode == hirarchyCode).Select(e => e.ChiefAccountantCode).FirstOrDefault();
                    }
                    else
                    {
                        code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.ChiefAccountantCode).FirstOrDefault();
                    }
                    break;
                case 26:
                    if (!string.IsNullOrEmpty(hirarchyCode))
                    {
                        code = _dbContext.Divisions.Where(w => w.DivisionCode == hirarchyCode).Select(e => e.FinancialControlerCode).FirstOrDefault();
                    }
                    else
                    {
                        code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.FinancialControlerCode).FirstOrDefault();
                    }
                    break;
                case 27:
                    if (!string.IsNullOrEmpty(hirarchyCode))
                    {
                        code = _dbContext.Divisions.Where(w => w.DivisionCode == hirarchyCode).Select(e => e.GeneralManagerCode).FirstOrDefault();
                    }
                    else
                    {
                        code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.GeneralManagerCode).FirstOrDefault();
                    }
                    break;
                case 28:
                    if (!string.IsNullOrEmpty(hirarchyCode))
                    {
                        code = _dbContext.Divisions.Where(w => w.DivisionCode == hirarchyCode).Select(e => e.GovernmentRelationsOfficer).FirstOrDefault();
                    }
                    else
                    {
                        code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.GovernmentRelationsOfficer).FirstOrDefault();
                    }
                    break;
                case 29:
                    if (!string.IsNullOrEmpty(hirarchyCode))
                    {
                        code = _dbContext.Divisions.Where(w => w.DivisionCode == hirarchyCode).Select(e => e.DirectorOfHumanResourcesCode).FirstOrDefault();
                    }
                    else
                    {
                        code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.DirectorOfHumanResourcesCode).FirstOrDefault();
                    }
                    break;
                case 38:
                    if (!string.IsNullOrEmpty(hirarchyCode))
                    {
                        code = _dbContext.Divisions.Where(w => w.DivisionCode == hirarchyCode).Select(e => e.AccountantCode).FirstOrDefault();
                    }
                    else
                    {
                        code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.AccountantCode).FirstOrDefault();
                    }
                    break;
                case 39:
                    if (!string.IsNullOrEmpty(hirarchyCode))
                    {
                        code = _dbContext.Divisions.Where(w => w.DivisionCode == hirarchyCode).Select(e => e.PayrollCode).FirstOrDefault();
                    }
                    else
                    {
                        code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.Department.Division.PayrollCode).FirstOrDefault();
                    }
                    break;
                // Cases 30 to 35 each use two round trips. The first reads the employee's org code
                // at the matching level, and the second finds that org row's manager.
                case 30:
                    string org4Code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Org4Code).FirstOrDefault();
                    // If the first query found no employee, org4Code is null, and this query then
                    // runs with a null key.
                    code = _dbContext.Org4.Where(w => w.Org4Code == org4Code).Select(e => e.ManagerCode).FirstOrDefault();
                    break;
                case 31:
                    string org5Code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Org5Code).FirstOrDefault();
                    code = _dbContext.Org5.Where(w => w.Org5Code == org5Code).Select(e => e.ManagerCode).FirstOrDefault();
                    break;
                case 32:
                    string org6Code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Org6Code).FirstOrDefault();
                    code = _dbContext.Org6.Where(w => w.Org6Code == org6Code).Select(e => e.ManagerCode).FirstOrDefault();
                    break;
                case 33:
                    string org7Code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Org7Code).FirstOrDefault();
                    code = _dbContext.Org7.Where(w => w.Org7Code == org7Code).Select(e => e.ManagerCode).FirstOrDefault();
                    break;
                case 34:
                    string org8Code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Org8Code).FirstOrDefault();
                    code = _dbContext.Org8.Where(w => w.Org8Code == org8Code).Select(e => e.ManagerCode).FirstOrDefault();
                    break;
                case 35:
                    string org9Code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Org9Code).FirstOrDefault();
                    code = _dbContext.Org9.Where(w => w.Org9Code == org9Code).Select(e => e.ManagerCode).FirstOrDefault();
                    break;
                // Cases 36 and 37 use the same two-step pattern, keyed by the employee's general
                // type and project.
                case 36:
                    byte? generalTypeCode = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.GeneralTypeCode).FirstOrDefault();
                    // The general type code on the employee is a nullable byte, so the table
                    // column is cast to int and compared with lifted nullable equality. A null
                    // generalTypeCode then matches no row.
                    code = _dbContext.GeneralTypes.Where(w => (int)w.GeneralTypeCode == generalTypeCode).Select(e => e.ManagerCode).FirstOrDefault();
                    break;
                case 37:
                    int? projectCode = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.ProjectCode).FirstOrDefault();
                    code = _dbContext.Projects.Where(w => w.ProjectCode == projectCode).Select(e => e.ManagerCode).FirstOrDefault();
                    break;
                // Cases 41 and 42 mirror cases 1 and 2 but read the second manager field.
                case 41:
                    code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.Section.ManagerCode2).FirstOrDefault();
                    break;
                case 42:
                    code = _dbContext.Employees.Where(w => w.EmployeeCode == employeeId).Select(e => e.EmployeesExtend.ManagerCode2).FirstOrDefault();
                    break;
                default:
                    // Types above 50 are resolved like types 10 to 13, from the first security
                    // user carrying that type.
                    if (userType > 50)
                    {
                        code = _dbContext.SecurityUsers.Where(w => w.UserTypeCode == userType).Select(a => a.EmployeeCode).FirstOrDefault();
                    }
                    else code = employeeId;
                    break;
            }


            var result = new EmployeeModel();

            // FirstOrDefault yields the default of the projected type, so a miss leaves code as
            // null or 0, and both are tested. For example, userType 55 with no security user of
            // that type leaves code empty and enters this branch.
            if ((userType > 50) && (code == 0 || code == null))
            {
                // The user type's HaveEmployee flag decides the route. When it is true, the
                // employee path is still taken, even though code holds only null or 0 here.
                if (this.dbContext.UserTypes.Any(w => w.UserTypeCode == userType && w.HaveEmployee == true) == true)
                {
                    result = GetEmployeeTargetByEmployee(code);
                }
                else
                {
                    // When the caller gave no userId, the first security user of this type is
                    // used. This is the same query as the switch default but projects
                    // SecurityUserCode.
                    if (userId == null)
                    {
                        // If no security user has this type, userId becomes the default value, and
                        // GetEmployeeTargetByUser receives that.
                        userId = _dbContext.SecurityUsers.Where(w => w.UserTypeCode == userType).Select(a => a.SecurityUserCode).FirstOrDefault();
                    }
                    result = GetEmployeeTargetByUser(userId);
                }
            }
            else if ((userType == 15) && (code == 0 || code == null))
            {
                // For type 15 the caller's userId is passed unchanged. This covers security users
                // that have no linked employee.
                result = GetEmployeeTargetByUser(userId);
            }
            else
            {
                // All remaining cases, including lookups that found nothing for types at or below
                // 50, go through the employee path with whatever code holds, possibly 0 or null.
                result = GetEmployeeTargetByEmployee(code);
            }

            return result;
        }
    }
}
