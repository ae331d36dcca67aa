using System.Linq;
using DAL.Personal;
using Models.Personal;

namespace BLL.Personal
{
    public partial class EmployeeRepository
    {
        /// <summary>
        /// The employee who acts on a request (the target of a role lookup); null when no employee has that code.
        /// </summary>
        public EmployeeModel GetEmployeeTargetByEmployee(int? employeeId)
        {
            return _dbContext.Employees.Where(p => p.EmployeeCode == employeeId).Select(s => new EmployeeModel
            {
                EmployeeCode = s.EmployeeCode,
                Name = s.EmployeeCode + " - " + s.Name,
                Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                EMail = s.EMail,
                Mobile = s.Mobile,
                SectionCode = s.SectionCode,
                PositionCode = s.PositionCode,
                UserId = s.SecurityUsers.Select(p => p.SecurityUserCode).FirstOrDefault()
            }).FirstOrDefault();
        }

        /// <summary>
        /// The target described from a security user account (a role held by a user with no employee):
        /// the user's names and e-mail, and its employee code when it has one; null when no user has that code.
        /// </summary>
        public EmployeeModel GetEmployeeTargetByUser(int? userId)
        {
            return _dbContext.SecurityUsers.Where(p => p.SecurityUserCode == userId).Select(s => new EmployeeModel
            {
                EmployeeCode = s.EmployeeCode ?? 0,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name,
                EMail = s.Email,
                UserId = s.SecurityUserCode
            }).FirstOrDefault();
        }

        /// <summary>
        /// The evaluator's most senior role: GetUserTypeLst lists them from the location manager down,
        /// an employee who manages nothing is a plain employee.
        /// </summary>
        public int GetUserType(int employeeId, int categoryTypeCode)
        {
            var userTypes = GetUserTypeLst(employeeId, categoryTypeCode);
            return userTypes.Count > 0 ? userTypes[0] : (int)UserTypeEnum.UserTypes.Employee;
        }
    }
}
