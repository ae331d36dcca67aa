/*
 * Reads employees filtered by location, division, department, section and other code lists, and
 * answers day-off, holiday and basic-salary questions for the employee repository. Employee lists
 * come from Entity Framework queries on _dbContext, projected into EmployeeModel objects, and most
 * of them obey the _isLocationMandatory flag. Lookup tables such as HRStatus, TimeScheduleTypes,
 * HolidaysMap and the monthly TimeAttend tables are read with Dapper over a new SqlConnection
 * opened for each call. CheckDayOffByTimeSchedule uses GetDayNo to turn a weekday into the number
 * stored in a schedule's DayoffNumber1 and DayoffNumber2 columns.
 */
namespace BLL.Personal
{
    using System.Linq;
    using DAL.Personal;
    using Models.Personal;
    using BLL.Base;
    using System.Collections.Generic;
    using DALTATOArchitectureBase.ExtensionMethods;
    using Models.Base;
    using System;
    using System.Data.SqlClient;
    using Models.Attendance;
    using DAL.Base45;
    using System.Data;
    using Dapper;
    using System.Text;
    using DAL.Common;
    using System.Data.Entity;
    using Models.Common;
    using BLL.Common;
    using static Dapper.SqlMapper;

    /// <summary>
    /// Employee Repository
    /// </summary>
    public partial class EmployeeRepository : BaseRepository, IRepository<EmployeeModel, int>
    {
        /// <summary>
        /// Returns active employees in any of the given sections, carrying codes and both names.
        /// For country "EG", activity is the Active flag; for any other country, it is membership
        /// in the HRStatus codes marked HRActive=1.
        /// </summary>
        public List<EmployeeModel> GetEmployeesBySectionList(byte locationCode, List<string> sectionCodes, string country)
        {
            List<int> statusList;
            using (System.Data.IDbConnection conn = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                // The active status codes are loaded into memory first, so the EF query below can
                // use them in a Contains filter.
                statusList = conn.Query<int>("SELECT HRStatusCode from HRStatus where HRActive=1", buffered: true).ToList();
            }
            // When _isLocationMandatory is set, only employees of locationCode are kept; otherwise
            // any employee with a non-null location passes.
            return _dbContext.Employees.Where(p => country == "EG" ? p.Active == 1 : statusList.Contains(p.HRStatusCode.Value))
                                  .Where(p => _isLocationMandatory ? p.LocationCode == locationCode : p.LocationCode != null)
                                  .Where(p => sectionCodes.Contains(p.SectionCode))
                                  .Select(s => new EmployeeModel
                                  {
                                      EmployeeCode = s.EmployeeCode,
                                      DepartmentCode = s.DepartmentCode,
                                      SectionCode = s.SectionCode,
                                      DivisionCode = s.DivisionCode,
                                      Name = s.Name,
                                      Arabic_Name = s.Arabic_Name,
                                  }).ToList();
        }
        /// <summary>
        /// Uses the same activity and location rules as GetEmployeesBySectionList, then adds one
        /// filter for each code list. A null or empty list gives WhereIf a false condition, so that
        /// dimension is not narrowed. For example, passing only a department list with one code
        /// narrows to that department alone.
        /// </summary>
        public List<EmployeeModel> GetEmployeesList(byte locationCode, List<byte?> locationCodeList, List<string> divisionCodeList, List<string> departmentCodeList, List<string> sectionCodeList, List<string> positionCodeList, List<byte?> levelCodeList, string country)
        {
            List<int> statusList;
            using (System.Data.IDbConnection conn = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                statusList = conn.Query<int>("SELECT HRStatusCode from HRStatus where HRActive=1", buffered: true).ToList();
            }
            return _dbContext.Employees.Where(p => country == "EG" ? p.Active == 1 : statusList.Contains(p.HRStatusCode.Value))
                .Where(p => _isLocationMandatory ? p.LocationCode == locationCode : p.LocationCode != null)
                .WhereIf(sectionCodeList != null && sectionCodeList.Count != 0, p => sectionCodeList.Contains(p.SectionCode))
                .WhereIf(locationCodeList != null && locationCodeList.Count != 0, p => locationCodeList.Contains(p.LocationCode))
                .WhereIf(divisionCodeList != null && divisionCodeList.Count != 0, p => divisionCodeList.Contains(p.DivisionCode))
                .WhereIf(departmentCodeList != null && departmentCodeList.Count != 0, p => departmentCodeList.Contains(p.DepartmentCode))
                .WhereIf(positionCodeList != null && positionCodeList.Count != 0, p => positionCodeList.Contains(p.PositionCode))
                .WhereIf(levelCodeList != null && levelCodeList.Count != 0, p => levelCodeList.Contains(p.LevelCode))
                .Select(s => new EmployeeModel
                {
                    EmployeeCode = s.EmployeeCode,
                    DepartmentCode = s.DepartmentCode,
                    SectionCode = s.SectionCode,
                    DivisionCode = s.DivisionCode,
                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name,
                    GeneralTypeCode=s.GeneralTypeCode

                }).ToList();
        }
        /// <summary>
        /// Returns the employees of one location, optionally narrowed to one division, for display
        /// lists.
        /// </summary>
        public List<EmployeeModel> GetEmployeesByDivisionCode(byte locationCode, string divisionCode)
        {
            // The first Where always matches locationCode, so the flag-based second Where cannot
            // widen the result. A null or empty divisionCode keeps every division. Display names
            // are prefixed with the code, so employee 105 shows as "105 - " followed by the name.
            return _dbContext.Employees.Where(p => p.LocationCode == locationCode)
                                  .Where(p => _isLocationMandatory ? p.LocationCode == locationCode : p.LocationCode != null)
                                  .Where(p => string.IsNullOrEmpty(divisionCode) || p.DivisionCode == divisionCode)
                                  .Select(s => new EmployeeModel
                                  {
                                      EmployeeCode = s.EmployeeCode,
                                      EmployeeGuide = s.EmployeeGuide,
                                      Name = s.EmployeeCode + " - " + s.Name,
                                      Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name
                                  }).ToList();
        }
        /// <summary>
        /// Same shape as GetEmployeesByDivisionCode, with the optional filter on department code
        /// instead of division.
        /// </summary>
        public List<EmployeeModel> GetEmployeesByDepartmentCode(byte locationCode, string departmentCode)
        {
            return _dbContext.Employees.Where(p => p.LocationCode == locationCode)
                                  .Where(p => _isLocationMandatory ? p.LocationCode == locationCode : p.LocationCode != null)
                                  .Where(p => string.IsNullOrEmpty(departmentCode) || p.DepartmentCode == departmentCode)
                                  .Select(s => new EmployeeModel
                                  {
                                      EmployeeCode = s.EmployeeCode,
                                      EmployeeGuide = s.EmployeeGuide,
                                      Name = s.EmployeeCode + " - " + s.Name,
                                      Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name
                                  }).ToList();
        }
        /// <summary>
        /// Here DepartmentCode on the search object is a collection, and employees must also appear
        /// in UserEmployees. When the location is not mandatory, the employee's location is cast to
        /// byte and must be one of SrchUserLocations.
        /// </summary>
        public List<EmployeeModel> GetEmployeesByDepartments(EmployeeSearch employeeSearch)
        {
            return _dbContext.Employees.Where(p => _isLocationMandatory ? p.LocationCode == employeeSearch.LocationCode : employeeSearch.SrchUserLocations.Contains((byte)p.LocationCode))
                                       .Where(p => employeeSearch.DepartmentCode.Contains(p.DepartmentCode))
                                       .Where(p=>employeeSearch.UserEmployees.Contains(p.EmployeeCode))
                                       .Select(s => new EmployeeModel
                                       {
                                           EmployeeCode = s.EmployeeCode,
                                           Name = s.EmployeeCode + " - " + s.Name,
                                           Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name
                                       }).ToList();

        }
        /// <summary>
        /// Unlike the division and department variants, location is matched only when
        /// _isLocationMandatory is set. A null or empty sectionCode returns employees from every
        /// section.
        /// </summary>
        public List<EmployeeModel> GetEmployeesBySection(byte locationCode, string sectionCode)
        {
            return _dbContext.Employees.Where(p => _isLocationMandatory ? p.LocationCode == locationCode : p.LocationCode != null)
                        .Where(p => string.IsNullOrEmpty(sectionCode) || p.SectionCode == sectionCode)
                        .Select(s => new EmployeeModel
                        {
                            EmployeeCode = s.EmployeeCode,
                            EmployeeGuide = s.EmployeeGuide,
                            Name = s.EmployeeCode + " - " + s.Name,
                            Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name
                        }).ToList();
        }

        /// <summary>
        /// Returns only employee codes, using the same location rule and optional division filter
        /// as GetEmployeesBySection.
        /// </summary>
        public List<int> GetEmployeesByDivitionCodeCode(byte locationCode, string divitionCode)
        {
            return _dbContext.Employees.Where(p => _isLocationMandatory ? p.LocationCode == locationCode : p.LocationCode != null)
                                  .Where(p => string.IsNullOrEmpty(divitionCode) || p.DivisionCode == divitionCode).Select(s => s.EmployeeCode).ToList();
        }

        /// <summary>
        /// Limits results to employees linked to the security user, then applies the location,
        /// optional section and optional text filters.
        /// </summary>
        public List<EmployeeModel> GetEmployeesBySectionAndFilter(byte locationCode, string sectionCode, int userCode, string filter = "")
        {
            // The user's employee codes are read into a list first, so the main query can filter
            // on them with Contains.
            var secUserEmployees = dbContext.SecurityUserEmployees.Where(p => p.SecurityUserCode == userCode).Select(p => p.EmployeeCode).ToList();
            // The filter is matched against "code - name" text, so typing an employee code or part
            // of a name both find rows. The default empty filter keeps every row.
            return _dbContext.Employees.Where(p => secUserEmployees.Contains(p.EmployeeCode))
                        .Where(p => _isLocationMandatory ? p.LocationCode == locationCode : p.LocationCode != null)
                        .Where(p => string.IsNullOrEmpty(sectionCode) || p.SectionCode == sectionCode)
                        .Where(p => string.IsNullOrEmpty(filter) || (p.EmployeeCode + " - " + p.Arabic_Name).ToLower().Contains(filter.ToLower()) || (p.EmployeeCode + " - " + p.Name).Contains(filter.ToLower()))
                        .Select(s => new EmployeeModel
                        {
                            EmployeeCode = s.EmployeeCode,
                            Name = s.EmployeeCode + " - " + s.Name,
                            Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name
                        }).ToList();
        }


        /// <summary>
        /// Applying quick search filters
        ///     1 Name 
        ///     2 Arabic name
        /// </summary>
        /// <param name="search">Search Entity</param>
        /// <param name="query">Search query</param>
        /// <returns>Search query</returns>
        private IQueryable<EmployeeModel> ApplayQuickSearch(EmployeeSearch search, IQueryable<EmployeeModel> query)
        {

            // Keeps rows whose Arabic or English name contains SrchQuickSearch; the query stays
            // deferred for the caller to extend.
            query = query.Where(p => p.Arabic_Name.Contains(search.SrchQuickSearch) || p.Name.Contains(search.SrchQuickSearch));
            return query;
        }

        /// <summary>
        /// get employee and its section employees
        /// </summary>
        public List<EmployeeModel> GetEmployeeAndSectionEmployees(EmployeeSearch employeeSearch, DropDownTextKinds textKind)
        {
            // Because && binds tighter than ||, any employee in one of the given sections is
            // returned whatever their location, and the location rule applies only to the employee
            // matching EmpCode. When the location is mandatory and LocationCode is null, that
            // employee is accepted at any location.
            var query = _dbContext.Employees.Where(p => employeeSearch.SectionCode.Contains(p.SectionCode) || p.EmployeeCode == employeeSearch.EmpCode && (_isLocationMandatory ? employeeSearch.LocationCode == null || p.LocationCode == employeeSearch.LocationCode : p.LocationCode != null)).AsQueryable();

            // The employeedetails kind prefixes names with the employee code; every other kind
            // returns bare names. Distinct removes the duplicate that appears when the employee is
            // also in a listed section.
            if (textKind == DropDownTextKinds.employeedetails)
            {
                return query.Select(s => new EmployeeModel()
                {
                    EmployeeCode = s.EmployeeCode,
                    Name = s.EmployeeCode + " - " + s.Name,
                    Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name
                }).Distinct().ToList();
            }
            else
            {
                return query.Select(s => new EmployeeModel()
                {
                    EmployeeCode = s.EmployeeCode,
                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name
                }).Distinct().ToList();
            }
        }

        /// <summary>
        /// Maps an English or Arabic weekday name to a week number starting from Saturday: Saturday
        /// is 1, Sunday 2, and so on up to Friday 7. Any other text, including null, yields 0.
        /// </summary>
        private int GetDayNo(string dayName)
        {
            int noday = 0;
            switch (dayName)
            {
                case "Saturday":
                case "السبت":
                    noday = 1;
                    break;
                case "Sunday":
                case "الأحَد":
                    noday = 2;
                    break;
                case "Monday":
                case "الإثنين":
                    noday = 3;
                    break;
                case "الثلاثاء":
                case "Tuesday":
                    noday = 4;
                    break;
                case "الأربعاء":
                case "Wednesday":
                    noday = 5;
                    break;
                case "Thursday":
                case "الخميس":
                    noday = 6;
                    break;
                case "Friday":
                case "الجمعة":
                    noday = 7;
                    break;
            }
            return noday;
        }
        /// <summary>
        /// Returns true when the employee's attendance entry for the date carries the same value as
        /// the Abbreviation of VacationType code 2. Any exception returns false.
        /// </summary>
        public bool CheckDayOffAttendance(int employeeCode, DateTime attendanceDate, int startPeriod)
        {
            string earnLeave;
            string dayoff;

            // The monthly table is chosen from the date GetTableDate returns, not from
            // attendanceDate directly.
            var periodDate = GetTableDate(attendanceDate, startPeriod);
            // The month is padded to two digits, so month 3 builds the prefix, the four-digit
            // year, then "03".
            var tableName = "TimeAttend" + periodDate.Year + periodDate.Month.ToString("00");
            try
            {
                using (System.Data.IDbConnection conn = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    var query = new StringBuilder();

                    // The table name cannot be a SQL parameter, so it is concatenated into the
                    // query. The employee code and date are passed as parameters, with the time
                    // part dropped.
                    query.AppendLine(" SELECT Department FROM dbo." + tableName + " as timeAtt  where timeAtt.EmployeeCode=@EmployeeCode and Date = @AttendanceDate");
                    // The Department column of the day's row is read as the day's marker; with no
                    // row for that day, this is null.
                    dayoff = conn.Query<string>(query.ToString(), new { EmployeeCode = employeeCode, AttendanceDate = attendanceDate.Date }, buffered: true).FirstOrDefault();
                    var query2 = new StringBuilder();
                    query2.AppendLine(" select Abbreviation from VacationType where VacationCode=2");
                    // With no matching VacationType row, this is null too.
                    earnLeave = conn.Query<string>(query2.ToString(), buffered: true).FirstOrDefault();
                }
                // Plain string equality, so two nulls also compare equal and return true.
                if (dayoff == earnLeave)
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Returns true when the employee's time schedule lists the weekday of overtimedate as one
        /// of its two days off.
        /// </summary>
        public bool CheckDayOffByTimeSchedule(int employeeCode, DateTime overtimedate)
        {
            try
            {

                // DayOfWeek.ToString() gives English names, so only the English cases in GetDayNo
                // are reached here.
                var dayWorkEmp = overtimedate.DayOfWeek;

                var dayno = GetDayNo(dayWorkEmp.ToString());//day no


                // If no EmployeesExtend row matches, FirstOrDefault yields null and reading
                // TimeScheduleTypeCode throws; the catch then returns false.
                var codeTimeSchedule = _dbContext.EmployeesExtends
                   .FirstOrDefault(w => w.EmployeeExtendCode == employeeCode).TimeScheduleTypeCode;
                using (System.Data.IDbConnection conn = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
                {
                    // Either day-off column may match the day number. Any returned row, even one
                    // whose DayoffNumber1 is null, counts as a match, because FirstOrDefault on an
                    // empty result gives null.
                    var TimeSchedule = conn.Query<int?>("select DayoffNumber1 from TimeScheduleTypes" +
                        " where TimeScheduleTypeCode=@code " +
                        "and(DayoffNumber2=@dayoff or DayoffNumber1=@dayoff)", new { code = codeTimeSchedule, dayoff = dayno }, buffered: true).FirstOrDefault();

                    if (TimeSchedule != null)
                    {
                        return true;

                    }
                }
                return false;

            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns every schedule type with its two day-off numbers, for callers that check many
        /// employees without a query per employee.
        /// </summary>
        public List<TimeScheduleTypesModel> GetAllDayOff()
        {
            using (System.Data.IDbConnection conn = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                var TimeSchedule = conn.Query<TimeScheduleTypesModel>("select TimeScheduleTypeCode,DayoffNumber1,DayoffNumber2 from TimeScheduleTypes ", buffered: true).ToList();

                return TimeSchedule;
            }
        }

        /// <summary>
        /// True only when HolidaysMap has a row for the date, with the time dropped, and that row
        /// has a non-empty Name.
        /// </summary>
        public bool CheckHoliday(DateTime overtimedate)
        {
            string dayNameHoliday;
            using (System.Data.IDbConnection conn = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                dayNameHoliday = conn.Query<string>("select Name from HolidaysMap where DayDate=@date ", new { date = overtimedate.Date }, buffered: true).FirstOrDefault();
                if (!String.IsNullOrEmpty(dayNameHoliday))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns every holiday date. Unlike most methods here, it opens the connection from
        /// ConnectionString rather than from the context.
        /// </summary>
        public List<DateTime> GetHolidays()
        {
            using (System.Data.IDbConnection conn = new SqlConnection(ConnectionString))
            {
                var TimeSchedule = conn.Query<DateTime>("select DayDate from HolidaysMap", buffered: true).ToList();

                return TimeSchedule;
            }
        }

        /// <summary>
        /// Both bounds are inclusive. Formatting them as "yyyy-MM-dd" strings drops any time of
        /// day, so a toDate in the afternoon still includes that day's holiday.
        /// </summary>
        public List<DateTime> GetHolidaysForVacation(DateTime fromDate, DateTime toDate)
        {
            var startDate = fromDate.ToString("yyyy-MM-dd");
            var endDate = toDate.ToString("yyyy-MM-dd");

            using (System.Data.IDbConnection conn = new SqlConnection(ConnectionString))
            {
                var Holidays = conn.Query<DateTime>("select DayDate from HolidaysMap where DayDate>=@startDate and  DayDate<=@endDate", new { startDate, endDate }, buffered: true).ToList();

                return Holidays;
            }
        }
        /// <summary>
        /// Returns the employee's day-off numbers, on the same scale that CheckDayOffByTimeSchedule
        /// compares with GetDayNo. The list can hold zero, one or two entries.
        /// </summary>
        public List<int> GetDayoffForEmp(int employeeId)
        {
            List<int> daysOff = new List<int>();
            using (System.Data.IDbConnection conn = new SqlConnection(_dbContext.Database.Connection.ConnectionString))
            {
                // The subquery takes the first EmployeesExtend row for the employee; with no row,
                // the outer query returns nothing.
                string querayDayof = "select DayoffNumber1, DayoffNumber2 from TimeScheduleTypes where" +
                    " TimeScheduleTypeCode=((select top(1) TimeScheduleTypeCode from EmployeesExtend where  EmployeeExtendCode =@employeeId))";

                var TimeSchedule = conn.Query<TimeScheduleTypesModel>(querayDayof, new { employeeId }, buffered: true).FirstOrDefault();

                if (TimeSchedule != null)
                {
                    // Zero or negative values mean that slot has no day off, so they are skipped;
                    // a schedule with both slots at zero gives an empty list.
                    if (TimeSchedule.DayoffNumber1 > 0)
                        daysOff.Add(TimeSchedule.DayoffNumber1);
                    if (TimeSchedule.DayoffNumber2 > 0)
                        daysOff.Add(TimeSchedule.DayoffNumber2);
                }
            }
            return daysOff;
        }

        /// <summary>
        /// Runs the salary-details procedure, keeps the amount of the item with band code 1, and
        /// returns 0 when that item is missing or its amount is null.
        /// </summary>
        public double GetEmployeeBasicSalary(int empCode)
        {
            // ToList materializes the procedure result, so the projection and band filter run in
            // memory.
            return _dbContext.Emp_GetEmployeeSalaryDetails(empCode)
                                                      .ToList().Select(e => new SalaryItemModel { BandCode = e.BandCode, ItemValue = e.Amount }).Where(p => p.BandCode == 1)
                                                       .Select(p => p.ItemValue).FirstOrDefault() ?? 0;

        }
    }
}
