/*
 * Employee lookups for pick lists, replacement and guarantor choice, and profile details, all on
 * the Employees set of the shared data context. The list searches share one pattern: a Dapper
 * query loads the active HR status codes, and an Entity Framework query then filters employees by
 * that list (or by the Active flag when the country is "EG") and by scope, location and text. Each
 * search returns models whose Name and Arabic_Name carry an "EmployeeCode - " prefix. The smaller
 * getters each read one organisational code, cost centre or insurance record for a single
 * employee.
 */
using Models.Personal;
using System;
using System.Collections.Generic;
using DAL.Personal;
using DAL.Common;
using BLL.Base;
using Dapper;
using System.Data.SqlClient;
using System.Linq;
using Models.Base;
using Models.Common;
using System.Data;
using DALTATOArchitectureBase.ExtensionMethods;
using System.Text;
namespace BLL.Personal
{
    public partial class EmployeeRepository : BaseRepository, IRepository<EmployeeModel, int>, IDisposable
    {
        #region Get

        /// <summary>
        /// Returns employees visible to the searching user, optionally limited to a payroll period
        /// given by year and month; year or month of 0 means no period, and then only currently
        /// active employees are kept.
        /// </summary>
        public List<EmployeeModel> GetEmployeesBySearch(EmployeeSearch employeeSearch, string country, string filter = "", int year = 0, int month = 0)
        {
            List<int> statusList;
            using (IDbConnection conn = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                // Loaded on its own connection before the main query, so it can be sent to the
                // database as a plain list of codes in an IN filter.
                statusList = conn.Query<int>(@"SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
            }
            DateTime beginDate = DateTime.Today;
            DateTime endDate = DateTime.Today;
            // Single throws if either config key is missing or appears more than once.
            bool AttendDisplayResignationEmployee = Convert.ToBoolean(dbContext.ConfigParameters.Single(p => p.ConfigKey == "AttendDisplayResignationEmployee").ConfigValue);
            var WFStartPeriodTransaction = Convert.ToInt32(dbContext.ConfigParameters.Single(p => p.ConfigKey == "WFStartPeriodTransaction").ConfigValue);
            // WFStartPeriodTransaction is the day a period starts. When it is 1 the period is the
            // calendar month; otherwise it starts in the previous month, and January rolls back to
            // December of the prior year. The values are computed even when year or month is 0,
            // but only used inside the guard below.
            int tempMonth = (WFStartPeriodTransaction == 1 ? month : (month == 1 ? 12 : month - 1));
            int tempYear = (WFStartPeriodTransaction != 1 && month == 1 ? year - 1 : year);
            if (year > 0 && month > 0)
            {
                // Example: start day 26 and month 1 of year Y give begin as day 26 of month 12 of
                // Y-1 and end as day 25 of month 1 of Y. The start day must exist in both months,
                // or the DateTime constructor throws.
                beginDate = new DateTime(tempYear, tempMonth, WFStartPeriodTransaction);
                // For start day 1 the end is the first day of the next month, not the last day of
                // this one.
                endDate = (WFStartPeriodTransaction == 1 ? new DateTime(year, month, WFStartPeriodTransaction).AddMonths(1) : new DateTime(year, month, WFStartPeriodTransaction - 1));
            }
            // Scope is section plus user list, or the searcher's own code. With the resignation
            // option on and a period given, employees whose resignation date falls on or after the
            // period start stay in, so people who left during the period still appear. Otherwise
            // the active-status filter applies, and with a period the resignation date must be
            // after the period end. The location rule applies only a set LocationCode when
            // location is mandatory, and otherwise keeps rows with any location. An empty filter
            // keeps every row.
            return _dbContext.Employees.Where(p => (employeeSearch.SectionCode.Contains(p.SectionCode) && employeeSearch.UserEmployees.Contains(p.EmployeeCode)) || (p.EmployeeCode == employeeSearch.EmpCode))
                .WhereIf(employeeSearch.UserEmployeesFullOption != null, p => employeeSearch.UserEmployeesFullOption.Contains(p.EmployeeCode)).WhereIf(AttendDisplayResignationEmployee == false || year == 0 || month == 0, p => (country == "EG") ? p.Active == 1 : statusList.Contains(p.HRStatusCode.Value))
                .WhereIf(AttendDisplayResignationEmployee == true && year > 0 && month > 0, p => p.ResignationDate >= beginDate).WhereIf(AttendDisplayResignationEmployee == false && year > 0 && month > 0, p => p.ResignationDate > endDate)
                .Where(p => _isLocationMandatory ? (employeeSearch.LocationCode == null || p.LocationCode == employeeSearch.LocationCode) : p.LocationCode != null)
                .Where(p => string.IsNullOrEmpty(filter) || (p.EmployeeCode + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower()) || (p.EmployeeCode + " - " + p.Name).Contains(filter.ToLower()))
                .Select(s => new EmployeeModel
                {
                    EmployeeCode = s.EmployeeCode,
                    Name = s.EmployeeCode + " - " + s.Name,
                    Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                    PositionCode = s.PositionCode,
                    LevelCode = s.LevelCode,
                    BankCode = s.BankCode,
                    UserId = s.SecurityUsers.Select(p => p.SecurityUserCode).FirstOrDefault()
                }).ToList();
        }

        /// <summary>
        /// Same active, location and text rules as GetEmployeesBySearch, but with no period. Scope
        /// is the user's employee list or their own code, narrowed by division or department only
        /// when those search codes are non-empty.
        /// </summary>
        public List<EmployeeModel> GetEmployeesByFilter(EmployeeSearch employeeSearch, string country, bool financialPriv, string filter = "")
        {
            List<int> statusList;
            using (IDbConnection conn = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                statusList = conn.Query<int>(@"SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
            }
            // With financialPriv set, the result is further limited to UserEmployeesFullOption.
            return _dbContext.Employees.Where(p => employeeSearch.UserEmployees.Contains(p.EmployeeCode) || (p.EmployeeCode == employeeSearch.EmpCode)).WhereIf(financialPriv, p => employeeSearch.UserEmployeesFullOption.Contains(p.EmployeeCode))
                .WhereIf(!string.IsNullOrEmpty(employeeSearch.SrchDivisionCode), p => employeeSearch.SrchDivisionCode == p.DivisionCode)
                .WhereIf(!string.IsNullOrEmpty(employeeSearch.SrchDepartmentCode), p => employeeSearch.SrchDepartmentCode == p.DepartmentCode)
                .Where(p => (country == "EG") ? p.Active == 1 : statusList.Contains(p.HRStatusCode.Value))
                .Where(p => _isLocationMandatory ? (employeeSearch.LocationCode == null || p.LocationCode == employeeSearch.LocationCode) : p.LocationCode != null)
                .Where(p => string.IsNullOrEmpty(filter) || (p.EmployeeCode + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower()) || (p.EmployeeCode + " - " + p.Name).Contains(filter.ToLower()))
                .Select(s => new EmployeeModel
                {
                    EmployeeCode = s.EmployeeCode,
                    Name = s.EmployeeCode + " - " + s.Name,
                    Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                    PositionCode = s.PositionCode,
                    UserId = s.SecurityUsers.Select(p => p.SecurityUserCode).FirstOrDefault()
                }).ToList();
        }

        /// <summary>
        /// Builds replacement candidates from any matching organisational level. An employee
        /// matching section, department, division, Org4 to Org9 or the explicit user list
        /// qualifies, since these are OR-ed together.
        /// </summary>
        public List<EmployeeModel> GetEmployeesReplacement(EmployeeSearch employeeSearch, string country, bool isSearchByLocation)
        {
            List<int> statusList;
            using (IDbConnection conn = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                statusList = conn.Query<int>(@"SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
            }
            // When isSearchByLocation is true the usual location rule is replaced by an exact
            // match on the search LocationCode. With a null LocationCode that match compares
            // against null.
            return _dbContext.Employees.Where(p => employeeSearch.SrchSectionCode.Contains(p.SectionCode) || employeeSearch.SrchDepartmentCode.Contains(p.DepartmentCode)
                || employeeSearch.SrchDivisionCode.Contains(p.DivisionCode) || employeeSearch.Org4.Contains(p.Org4Code) || employeeSearch.Org5.Contains(p.Org5Code)
                || employeeSearch.Org6.Contains(p.Org6Code) || employeeSearch.Org7.Contains(p.Org7Code) || employeeSearch.Org8.Contains(p.Org8Code)
                || employeeSearch.Org9.Contains(p.Org9Code) || employeeSearch.UserEmployees.Contains(p.EmployeeCode))
                .Where(p => (country == "EG") ? p.Active == 1 : statusList.Contains(p.HRStatusCode.Value))
                .WhereIf(!isSearchByLocation, p => _isLocationMandatory ? (employeeSearch.LocationCode == null || p.LocationCode == employeeSearch.LocationCode) : (p.LocationCode != null))
                .WhereIf(isSearchByLocation, p => p.LocationCode == employeeSearch.LocationCode)
                .Select(s => new EmployeeModel
                {
                    EmployeeCode = s.EmployeeCode,
                    Name = s.EmployeeCode + " - " + s.Name,
                    Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                    PositionCode = s.PositionCode,
                    UserId = s.SecurityUsers.Select(p => p.SecurityUserCode).FirstOrDefault()
                }).ToList();
        }

        /// <summary>
        /// Guarantor candidates, excluding the requesting employee through EmpCode.Value, so
        /// EmpCode must have a value or reading it throws.
        /// </summary>
        public List<EmployeeModel> GetEmployeesGuarantor(EmployeeSearch employeeSearch, string country, bool isByLocation)
        {
            List<int> statusList;
            using (IDbConnection conn = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                statusList = conn.Query<int>(@"SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
            }
            // With isByLocation the section, department and division scope is dropped and
            // employees are kept by membership of SrchUserLocations. Otherwise scope is the org
            // lists plus the usual location rule.
            return _dbContext.Employees.WhereIf(!isByLocation, p => employeeSearch.SectionCode.Contains(p.SectionCode) || employeeSearch.DepartmentCode.Contains(p.DepartmentCode)
            || employeeSearch.DivisionCode.Contains(p.DivisionCode))
            .Where(p => (country == "EG") ? p.Active == 1 : statusList.Contains(p.HRStatusCode.Value))
            .Where(p => p.EmployeeCode != employeeSearch.EmpCode.Value)
            .WhereIf(!isByLocation, p => _isLocationMandatory ? (employeeSearch.LocationCode == null || p.LocationCode == employeeSearch.LocationCode) : p.LocationCode != null)
            .WhereIf(isByLocation, p => employeeSearch.SrchUserLocations.Contains(p.LocationCode.Value))
            .Select(s => new EmployeeModel
            {
                EmployeeCode = s.EmployeeCode,
                Name = s.EmployeeCode + " - " + s.Name,
                Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                PositionCode = s.PositionCode,
                UserId = s.SecurityUsers.Select(p => p.SecurityUserCode).FirstOrDefault()
            }).ToList();
        }

        /// <summary>
        /// Returns the requesting employee's code at the organisational level that the replacement
        /// type names, as a string.
        /// </summary>
        public string GetEmpInfoByVacReplacement(int? empCode, byte vacEmployeeReplacementType)
        {
            // An unlisted type value falls through the switch and leaves this empty string as the
            // result.
            string res = string.Empty;
            switch (vacEmployeeReplacementType)
            {
                case (byte)VacEmployeeReplacementType.SameDivision:
                    // The three string-valued cases return null when no employee has this code,
                    // because of the null-conditional access.
                    res = _dbContext.Employees.FirstOrDefault(p => p.EmployeeCode == empCode)?.DivisionCode;
                    break;
                case (byte)VacEmployeeReplacementType.SameDepartment:
                    res = _dbContext.Employees.FirstOrDefault(p => p.EmployeeCode == empCode)?.DepartmentCode;
                    break;
                case (byte)VacEmployeeReplacementType.SameSection:
                    res = _dbContext.Employees.FirstOrDefault(p => p.EmployeeCode == empCode)?.SectionCode;
                    break;
                case (byte)VacEmployeeReplacementType.SameLocation:
                    // Location and Org4 to Org9 go through Convert.ToString so that non-string
                    // codes come back as text.
                    res = Convert.ToString(_dbContext.Employees.FirstOrDefault(p => p.EmployeeCode == empCode)?.LocationCode);
                    break;
                case (byte)VacEmployeeReplacementType.SameOrg4:
                    res = Convert.ToString(_dbContext.Employees.FirstOrDefault(p => p.EmployeeCode == empCode)?.Org4Code);
                    break;
                case (byte)VacEmployeeReplacementType.SameOrg5:
                    res = Convert.ToString(_dbContext.Employees.FirstOrDefault(p => p.EmployeeCode == empCode)?.Org5Code);
                    break;
                case (byte)VacEmployeeReplacementType.SameOrg6:
                    res = Convert.ToString(_dbContext.Employees.FirstOrDefault(p => p.EmployeeCode == empCode)?.Org6Code);
                    break;
                case (byte)VacEmployeeReplacementType.SameOrg7:
                    res = Convert.ToString(_dbContext.Employees.FirstOrDefault(p => p.EmployeeCode == empCode)?.Org7Code);
                    break;
                case (byte)VacEmployeeReplacementType.SameOrg8:
                    res = Convert.ToString(_dbContext.Employees.FirstOrDefault(p => p.EmployeeCode == empCode)?.Org8Code);
                    break;
                case (byte)VacEmployeeReplacementType.SameOrg9:
                    res = Convert.ToString(_dbContext.Employees.FirstOrDefault(p => p.EmployeeCode == empCode)?.Org9Code);
                    break;

            }
            return res;
        }

        /// <summary>
        /// Like GetEmpInfoByVacReplacement, but only the division, department and section levels of
        /// VacGuarantorType are handled.
        /// </summary>
        public string GetEmpInfoByWFGuarantor(int? empCode, byte EmpGuarantorType)
        {
            string res = string.Empty;
            switch (EmpGuarantorType)
            {
                case (byte)VacGuarantorType.SameDivision:
                    res = _dbContext.Employees.FirstOrDefault(p => p.EmployeeCode == empCode)?.DivisionCode;
                    break;
                case (byte)VacGuarantorType.SameDepartment:
                    res = _dbContext.Employees.FirstOrDefault(p => p.EmployeeCode == empCode)?.DepartmentCode;
                    break;
                case (byte)VacGuarantorType.SameSection:
                    res = _dbContext.Employees.FirstOrDefault(p => p.EmployeeCode == empCode)?.SectionCode;
                    break;
            }
            return res;
        }

        /// <summary>
        /// Lists the location codes an employee may act in.
        /// </summary>
        public List<byte> GetEmpLocations(int empCode, byte empLocation)
        {
            List<byte> locationCodeLst = new List<byte>();
            // Mandatory location means the employee's own location is the only entry, and no
            // database lookup happens.
            if (_isLocationMandatory)
                locationCodeLst.Add(empLocation);
            else
            {
                // SingleOrDefault throws if the employee has more than one active security user.
                // When none exists it yields null, and reading SecurityUserCode then throws.
                int securityUserCode = dbContext.SecurityUsers.SingleOrDefault(p => p.IsActive && p.EmployeeCode == empCode).SecurityUserCode;
                var UserLocations = dbContext.SecurityUserLocations.Where(p => p.SecurityUserCode == securityUserCode).Select(p =>
                new SecurityUserLocationModel
                {
                    LocationCode = p.LocationCode,
                    LocationName = p.Location.Name,
                    LocationNameAr = p.Location.Arabic_Name,
                    IsMainLocation = p.Location.IsMain == null ? false : p.Location.IsMain.Value
                }).ToList();

                // Only the codes are kept; the names and main-location flag built above are not
                // returned.
                locationCodeLst.AddRange(UserLocations.Select(p => p.LocationCode).ToList());
            }
            return locationCodeLst;
        }

        /// <summary>
        /// Returns the distinct combinations of location, section, department, division, level and
        /// position across the given employees. EmployeeCode is not set, so rows cannot be traced
        /// back to employees, and an empty list gives an empty result.
        /// </summary>
        public List<EmployeeModel> GetEmployeeByLstIdz(List<int> employeeIdz)
        {
            return _dbContext.Employees.Where(p => employeeIdz.Contains(p.EmployeeCode)).Select(p => new EmployeeModel
            {
                LocationCode = p.LocationCode,
                SectionCode = p.SectionCode,
                DepartmentCode = p.DepartmentCode,
                DivisionCode = p.DivisionCode,
                LevelCode = p.LevelCode,
                PositionCode = p.PositionCode
            }).Distinct().ToList();
        }

        /// <summary>
        /// Null when no employee has this code.
        /// </summary>
        public string GetEmployeeSectionCode(int employeeId)
        {
            return _dbContext.Employees.Where(p => p.EmployeeCode == employeeId).Select(s => s.SectionCode).FirstOrDefault();
        }

        /// <summary>
        /// Null when no employee has this code.
        /// </summary>
        public string GetEmployeeCostCenter(int employeeId)
        {
            return _dbContext.Employees.Where(p => p.EmployeeCode == employeeId).Select(s => s.CostCenter).FirstOrDefault();
        }

        /// <summary>
        /// Reads by a parameterized Dapper query on the base connection string, not the EF context.
        /// </summary>
        public string GetEmployeeCostCenterName(string CostCenter)
        {
            using (IDbConnection conn = new SqlConnection(base.ConnectionString))
            {
                StringBuilder strSQL = new StringBuilder();
                // Language id 1 selects the Arabic name, and any other value the English Name
                // column.
                strSQL.AppendLine(@"select case when @langCode = 1 then cost.Arabic_Name else cost.Name end CostCenterName");
                strSQL.AppendLine(@"from  CostCenter as cost  where cost.CostCenter=@CostCenter ");

                // Null when no cost centre matches.
                return conn.Query<string>(strSQL.ToString(), new { langCode = (int)LanguageId, CostCenter = CostCenter }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Projects the first row of the Emp_GetEmployeeProfile call into insurance fields. Type
        /// and insurer names follow the current language, and the result is null when the call
        /// returns no rows.
        /// </summary>
        public MyProfileModel GetSocialInsurance(int? empCode)
        {

            return _dbContext.Emp_GetEmployeeProfile(empCode).Select(e => new MyProfileModel()
            {
                EmpCode = e.EmployeeCode,
                InsuranceType = LanguageId == Languages.Arabic ? e.InsuranceTypesNameAr : e.InsuranceTypesNameEn,
                BasicEmployeeShare = e.BasicEmployeeShare,
                BasicCompanyShare = e.BasicCompanyShare,
                Insurer = LanguageId == Languages.Arabic ? e.InsurerNameAr : e.InsurerNameEn,
                InsuranceDate = e.InsuranceDate,
                InsuranceDateHijri = e.InsuranceDateHijri,
                InsuranceNumber = e.InsuranceNumber,
                MaxBasic = e.MaxBasic
            }).FirstOrDefault();
        }
        /// <summary>
        /// The health insurance card record takes priority; the profile is only read when that
        /// lookup returns null.
        /// </summary>
        public MyProfileModel GetMedicalInsurance(int? empCode)
        {
            // A null empCode is passed on as 0.
            MyProfileModel medicalInsurance = GetMedicalInsuranceFromHealthInsuranceCard(empCode.GetValueOrDefault());
            if (medicalInsurance != null)
            {
                return medicalInsurance;
            }

            // Fallback keeps only medical insurance and extension card fields, and picks the type
            // name by language like GetSocialInsurance.
            return _dbContext.Emp_GetEmployeeProfile(empCode).Select(e => new MyProfileModel()
            {
                EmpCode = e.EmployeeCode,
                MedicalInsuranceType = LanguageId == Languages.Arabic ? e.MedicalInsuranceTypeNameAr : e.MedicalInsuranceTypeNameEn,
                EmpExtendIssuePlace = e.EmpExtendIssuePlace,
                EmpExtendIssueDate = e.EmpExtendIssueDate,
                EmpExtendExpireDate = e.EmpExtendExpireDate,
                EmpExtendIssueDateHijri = e.EmpExtendIssueDateHijri,
                EmpExtendExpireDateHijri = e.EmpExtendExpireDateHijri,
                EmpExtendCardNumber = e.EmpExtendCardNumber
            }).FirstOrDefault();
        }
        #endregion
    }
}
