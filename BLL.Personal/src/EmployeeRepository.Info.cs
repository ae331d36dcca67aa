/*
 * Loads one employee's profile into an EmployeeModel by employee code, in two ways.
 * GetEmployeeInfo runs a single hand-built SQL query through Dapper on a new connection. That
 * query chooses Arabic or English names and can add a title prefix. It also fills department,
 * section, position, manager, foundation, e-mail and status fields. GetHirarchyEmployeeInfo builds
 * a smaller model through the entity context and then looks up the user id in a second call. Both
 * return null when no employee has the given code.
 */
using System.Linq;
using DAL.Personal;
using BLL.Base;
using Dapper;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Models.Personal;
using DAL.Common;
using Models.Base;

namespace BLL.Personal
{
    public partial class EmployeeRepository : BaseRepository, IRepository<EmployeeModel, int>, IDisposable
    {
        public EmployeeModel GetEmployeeInfo(int employeeId, string country = null)
        {
            // Single throws when no config row, or more than one, has this key, so the query
            // cannot run without that setting.
            var displayEmployeeTitle = Convert.ToBoolean(dbContext.ConfigParameters.Single(p => p.ConfigKey == "DisplayEmployeeTitle").ConfigValue);
            // A separate ADO connection is opened from the context's connection string so Dapper
            // can run raw SQL; the using block disposes it after the query.
            using (IDbConnection cn = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                // Every fragment starts with a space and ends with a line break, so the parts join
                // into valid SQL in the order appended.
                var builder = new StringBuilder();

                // Core SELECT fields
                builder.AppendLine(" SELECT  CASE WHEN @LanguageId = 1 ");
                // A LanguageId of 1 selects the Arabic columns and any other value selects the
                // English ones. Example: with titles on, ShortName 'Dr' and Name 'Sam' give 'Dr
                // Sam'. With no prefix row, COALESCE gives '' and the result is ' Sam', with a
                // leading space.
                builder.AppendLine(" THEN CASE WHEN @DisplayEmployeeTitle = 1 THEN COALESCE(Prefix.ShortArabicName, '') + ' ' ELSE '' END + e.Arabic_Name ");
                builder.AppendLine(" ELSE CASE WHEN @DisplayEmployeeTitle = 1 THEN COALESCE(Prefix.ShortName, '') + ' ' ELSE '' END + e.Name END AS Name,");
                // English_Name and Arabic_Name are always returned in both languages, whatever
                // LanguageId is; only Name switches.
                builder.AppendLine(" CASE WHEN @DisplayEmployeeTitle = 1 THEN COALESCE(Prefix.ShortName, '') + ' ' ELSE '' END + e.Name AS English_Name,  ");
                builder.AppendLine(" CASE WHEN @DisplayEmployeeTitle = 1 THEN COALESCE(Prefix.ShortArabicName, '') + ' ' ELSE '' END + e.Arabic_Name AS Arabic_Name,  ");
                builder.AppendLine(" CASE WHEN @LanguageId = 1 THEN l.Arabic_Name ELSE l.Name END AS LevelName, ");
                builder.AppendLine(" CASE WHEN @LanguageId = 1 THEN d.Arabic_Name ELSE d.Name END AS DepartmentName,d.Name AS DepartmentNameEn,  d.Arabic_Name AS DepartmentNameAr,");
                builder.AppendLine(" CASE WHEN @LanguageId = 1 THEN s.Arabic_Name ELSE s.Name END AS SectionName,");
                builder.AppendLine(" CASE WHEN @LanguageId = 1 THEN g.Arabic_Name ELSE g.Name END AS GeneralTypeName,");
                builder.AppendLine(" CASE WHEN @LanguageId = 1 THEN cc.Arabic_Name ELSE cc.Name END AS CostCenterName,");
                builder.AppendLine(" s.Name AS SectionNameEn, s.Arabic_Name AS SectionNameAr, e.BirthDate,");
                builder.AppendLine(" CASE WHEN @LanguageId = 1 THEN p.Arabic_Name ELSE p.Name END AS PositionName, p.Arabic_Name AS PositionNameAr,  ");
                // COALESCE turns a missing manager into an empty string instead of NULL.
                builder.AppendLine(" COALESCE(dm.Name, '') AS DirectManagerName,");
                builder.AppendLine(" COALESCE(dm.Arabic_Name, '') AS DirectManagerNameAr,  ");
                builder.AppendLine(" CASE WHEN @LanguageId = 1 THEN loc.Arabic_Name ELSE loc.Name END AS LocationName,");
                builder.AppendLine(" CASE WHEN @LanguageId = 1 THEN div.Arabic_Name ELSE div.Name END AS DivisionName,");
                builder.AppendLine(" CASE WHEN @LanguageId = 1 THEN n.Arabic_Name ELSE n.Name END AS NationalityName,");
                builder.AppendLine(" e.SectionCode,  e.LevelCode,e.EmployeeCode,e.HiringDate,  e.HiringDateHijri,e.DepartmentCode, ");
                builder.AppendLine(" e.DivisionCode, e.BankCode, e.LocationCode, e.GeneralTypeCode, ");
                builder.AppendLine(" e.CostCenter,e.PositionCode,  e.TotalSalary,  e.Sex,   e.Mobile,  ee.ResidenceNumber, ");
                builder.AppendLine(" e.ContractCode,e.LocationCode,e.ContractDate,  e.ContractExpireDate,  e.ContractExpireDateHijri,");
                builder.AppendLine(" COALESCE(e.OutofattendanceMachine, 0) AS OutofattendanceMachine,  "); // Use COALESCE to handle NULL values
                builder.AppendLine(" ee.ResidenceExpireDate,ee.ResidenceExpireDateHijri, ee.LastStartDate,  ee.LastStartDateHijri,");
                // The linked user account's e-mail is preferred, and the employee record's e-mail
                // is used only when the account has none or no account row matches.
                builder.AppendLine(" COALESCE(empUser.Email, e.EMail) AS EMail,");
                builder.AppendLine(" empUser.SecurityUserCode AS UserId,");
                builder.AppendLine(" CASE WHEN @LanguageId = 1 THEN foundation.Arabic_Name ELSE foundation.Name END AS FoundationName,"); // Foundation name field
                // For @Country 'EG' the status text comes from e.Active. In any other case it
                // comes from the joined HRStatus row, or is empty when that row is missing. A null
                // country makes the 'EG' test unknown, so it takes the HRStatus branch.
                builder.AppendLine(" CASE " +
                    " WHEN @Country = 'EG' THEN" +
                    "   CASE" +
                    "   WHEN e.Active = 1 THEN CASE WHEN 1 = 1 THEN N'نشط' ELSE 'Active' END" +
                    " ELSE " +
                    " CASE WHEN 1 = 1 THEN N'غير نشط' ELSE 'Inactive' END" +
                    " END" +
                    " ELSE " +
                    " CASE WHEN 1 = 1 " +
                    " THEN COALESCE(HRSt.Arabic_Name, '')" +
                    " ELSE COALESCE(HRSt.Name, '') END END AS StatusEmp");

                // Every join is a LEFT JOIN, so the employee row is returned even when lookup rows
                // are missing; the joined columns are then NULL.
                builder.AppendLine(" FROM Employees e");
                builder.AppendLine(" LEFT JOIN EmployeesExtend ee ON e.EmployeeCode = ee.EmployeeExtendCode");
                builder.AppendLine(" LEFT JOIN Divisions div ON e.DivisionCode = div.DivisionCode");
                builder.AppendLine(" LEFT JOIN Departments d ON e.DepartmentCode = d.DepartmentCode");
                builder.AppendLine(" LEFT JOIN Sections s ON e.SectionCode = s.SectionCode");
                builder.AppendLine(" LEFT JOIN Nationality n ON e.NationalityCode = n.NationalityCode");
                builder.AppendLine(" LEFT JOIN Positions p ON e.PositionCode = p.PositionCode");
                builder.AppendLine(" LEFT JOIN GeneralTypes g ON e.GeneralTypeCode = g.GeneralTypeCode");
                builder.AppendLine(" LEFT JOIN Levels l ON e.LevelCode = l.LevelCode");
                builder.AppendLine(" LEFT JOIN Location loc ON e.LocationCode = loc.LocationCode");
                builder.AppendLine(" LEFT JOIN CostCenter cc ON e.CostCenter = cc.CostCenter");
                // The manager is found through the extension row's ManagerCode, so an employee
                // without an EmployeesExtend row gets empty manager names.
                builder.AppendLine(" LEFT JOIN SecurityUser dm ON ee.ManagerCode = dm.EmployeeCode");
                builder.AppendLine(" LEFT JOIN SecurityUser empUser ON e.EmployeeCode = empUser.EmployeeCode");

                // Joins for foundation
                builder.AppendLine(" LEFT JOIN EmployeeLaborOffice laborOffice ON e.EmployeeCode = laborOffice.EmployeeCode");
                builder.AppendLine(" LEFT JOIN Establishments establishment ON establishment.EstablishmentCode = laborOffice.EstablishmentCode");
                builder.AppendLine(" LEFT JOIN Foundations foundation ON foundation.FoundationCode = establishment.FoundationCode");
                builder.AppendLine(" LEFT JOIN EmployeesData EmpData ON e.EmployeeCode = EmpData.EmployeeCode");
                builder.AppendLine(" LEFT JOIN PrefixTypes Prefix ON EmpData.PrefixTypeCode = Prefix.PrefixTypeCode");
                builder.AppendLine("  LEFT JOIN HRStatus HRSt ON e.HRStatusCode = HRSt.HRStatusCode ");
                // The employee code is passed as a parameter rather than concatenated into the SQL
                // text.
                builder.AppendLine(" WHERE e.EmployeeCode = @EmployeeId;");

                // The LanguageId enum is cast to int to match the SQL comparisons with 1.
                // FirstOrDefault keeps only the first row when the joins multiply rows, and
                // returns null when the code matches no employee.
                return cn.Query<EmployeeModel>(builder.ToString(), new { EmployeeId = employeeId, LanguageId = (int)LanguageId, DisplayEmployeeTitle = displayEmployeeTitle, Country = country }).FirstOrDefault();
            }
        }
        /// <summary>
        /// Builds a smaller model with no title prefix, department, section or position names. It
        /// queries through the context instead of raw SQL.
        /// </summary>
        public EmployeeModel GetHirarchyEmployeeInfo(int employeeId)
        {
            var employee = (from emp in _dbContext.Employees
                where emp.EmployeeCode == employeeId
                select new EmployeeModel
                {
                    // The language check here uses the Languages.Arabic enum value, while the SQL
                    // path compares the numeric value with 1.
                    Name = LanguageId == Languages.Arabic ? emp.Arabic_Name : emp.Name,
                    EmployeeCode = emp.EmployeeCode,
                    English_Name = emp.Name,
                    Arabic_Name = emp.Arabic_Name,
                    LevelCode = emp.LevelCode,
                    BirthDate = emp.BirthDate,
                    HiringDate = emp.HiringDate,
                    HiringDateHijri = emp.HiringDateHijri,
                    LocationName = LanguageId == Languages.Arabic ? emp.Location.Arabic_Name : emp.Location.Name,
                    SectionCode = emp.SectionCode,
                    DepartmentCode = emp.DepartmentCode,
                    DivisionCode = emp.DivisionCode,
                    BankCode = emp.BankCode,
                    LocationCode = emp.LocationCode,
                    PositionCode = emp.PositionCode,
                    TotalSalary = emp.TotalSalary,
                    Sex = emp.Sex,
                    OutofattendanceMachine = emp.OutofattendanceMachine ?? false
                }).FirstOrDefault();
            // The user id lookup runs only when an employee was found, so a missing employee
            // returns null without a second query.
            if(employee!=null)
            {
                // The user id comes from a separate helper call, and a null result is stored as 0.
                employee.UserId = GetUserIdByEmployeeCode(employeeId)?? 0;
            }
            return employee;
        }

    }
}
