/*
 * Reads employee attendance and leave data from SQL Server and shapes it for display and calendar
 * views. Attendance lives in one table per month, named "TimeAttend" plus the year and two-digit
 * month. The table-based queries build their name that way, through GetTableDate when they start
 * from a date and period. GetEmpTimeAttend supplies the shared SELECT and joins, and each caller
 * appends its own WHERE clause and passes @langCode. EmployeeAttendanceStatus post-processes rows
 * returned by those queries, and the schedule methods turn stored colour integers into "#RRGGBB"
 * strings.
 */
using Dapper;
using Models.Attendance;
using Models.Personal;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Models.Common;
using DALTATOArchitectureBase.ExtensionMethods;

namespace BLL.Personal
{
    public partial class EmployeeRepository
    {
        /// <summary>
        /// Returns one month's attendance for the employees in userEmployeeLst, optionally narrowed
        /// to the given sections and dates. Which WHERE clause is used depends on which of sections
        /// and dateList are non-null; when both are null it returns an empty list without querying.
        /// Any query failure also yields an empty list.
        /// </summary>
        public List<TimeAttendanceModel> GetEmployeeAttendanceBySectionAndDate(int year, int month, List<string> dateList, List<string> sections, List<int> userEmployeeLst, int actionBy)
        {
            // Month is zero-padded, so month 3 gives a name ending in the four-digit year followed
            // by "03".
            string tableName = "TimeAttend" + year + month.ToString("00");

            // WhereIf only adds the section filter when sections is non-null, so with no sections
            // every listed employee that exists in Employees is kept.
            var employeesCodes = dbContext.Employees.Where(x => userEmployeeLst.Contains(x.EmployeeCode)).WhereIf(sections != null, p => sections.Contains(p.SectionCode)).Select(p => p.EmployeeCode).ToList();
            // Resolves the employee linked to the acting security user; null when that user has no
            // row or no employee code.
            var actionEmployee = DAL.Base45.DapperDataLayer.Query<int?>(ConnectionString, $@"select EmployeeCode from SecurityUser where SecurityUserCode={actionBy}", null).FirstOrDefault();
            try
            {
                using (IDbConnection cn = new SqlConnection(BLL.Base.CommonFunctions.GetConnectionStringByConfig()))
                {
                    var sql = GetEmpTimeAttend(tableName);
                    // Sections only: matches the filtered employees or the acting user's own
                    // employee code, across every date in the month.
                    if (sections != null && dateList == null)
                    {
                        // An empty employee list becomes the literal NULL so the IN clause stays
                        // valid and matches no codes.
                        var employeesCodesStr = employeesCodes.Any() ? string.Join(",", employeesCodes) : "NULL";
                        sql.AppendLine($"where ( timeAtt.EmployeeCode in({employeesCodesStr}) or timeAtt.EmployeeCode=@EmployeeCode )  ");
                    }
                    else if (dateList != null && sections == null)
                    {
                        var employeesCodesStr = employeesCodes.Any() ? string.Join(",", employeesCodes) : "NULL";
                        // Dapper expands the @Dates list into one parameter per element.
                        sql.AppendLine($"where timeAtt.Date in @Dates and timeAtt.EmployeeCode in({employeesCodesStr}) ");
                    }
                    else if (dateList != null && sections != null)
                    {
                        var employeesCodesStr = string.Join(",", employeesCodes);
                        sql.AppendLine($"where timeAtt.Date in @Dates and timeAtt.EmployeeCode in({employeesCodesStr})");
                    }
                    else
                    {
                        return new List<TimeAttendanceModel>();
                    }

                    // langCode feeds the name-selection CASE built by GetEmpTimeAttend;
                    // EmployeeCode and Dates are only referenced by some branches, and unused
                    // parameters are ignored.
                    return cn.Query<TimeAttendanceModel>(sql.ToString(), new { langCode = (int)base.LanguageId, EmployeeCode = actionEmployee, Dates = dateList }).ToList();
                }
            }
            catch (Exception)
            {
                return new List<TimeAttendanceModel>();
            }
        }

        /// <summary>
        /// Returns every attendance row of the given month for the listed employees. Callers
        /// presumably aggregate the rows, since no statistics are computed here. A failed query
        /// returns an empty list.
        /// </summary>
        public List<TimeAttendanceModel> GetEmployeesAttendanceStatistics(List<int> employeesCodes, int year, int month)
        {
            var employeesCodesStr = string.Join(",", employeesCodes);

            string tableName = "TimeAttend" + year + month.ToString("00");
            try
            {
                using (IDbConnection cn = new SqlConnection(BLL.Base.CommonFunctions.GetConnectionStringByConfig()))
                {
                    var sql = GetEmpTimeAttend(tableName);
                    sql.AppendLine($"where timeAtt.EmployeeCode In ({employeesCodesStr})");
                    return cn.Query<TimeAttendanceModel>(sql.ToString(), new { langCode = (int)base.LanguageId }).ToList();
                }
            }
            catch (Exception)
            {
                return new List<TimeAttendanceModel>();
            }
        }
        private static StringBuilder GetEmpTimeAttend(string tableName)
        {
            var sql = new StringBuilder();
            sql.AppendLine("SELECT timeAtt.EmployeeCode,Date, AcTimeIn, AcTimeOut, ComeLateMinutes, LeaveEarlyMinutes, ShortMinutes, TimeIn2, TimeOut2,VacationType.VacationCode, VacationType.Arabic_Name, VacationType.Name, DateHijri, TimePermissionsTypesLateCome.Arabic_Name as PermLateComeNameAr, TimePermissionsTypesLateCome.Name as PermLateComeNameEn, TimePermissionLateCome.TotalMinutes PermLateComeTotalMinutes, TimePermissionsTypesEarlyLeave.Arabic_Name as PermEarlyLeaveNameAr, TimePermissionsTypesEarlyLeave.Name as PermEarlyLeaveNameEn, TimePermissionEarlyLeave.TotalMinutes PermEarlyLeaveTotalMinutes, OverMinutes,VacationType.MYColor,");

            // VacationTypeName prefers the holiday name when DVacationCode is 3 and a HolidaysMap
            // row exists for that date; otherwise it falls back to the vacation type name.
            // @langCode 1 selects the Arabic column in both cases.
            sql.AppendLine(@"case when timeAtt.DVacationCode=3 and HolidaysMap.Arabic_Name is not null then case when @langCode = 1 then HolidaysMap.Arabic_Name else HolidaysMap.Name end ");
            sql.AppendLine("else   case when   @langCode = 1 then VacationType.Arabic_Name else VacationType.Name end end as VacationTypeName");
            sql.AppendLine(",TimePermissionEarlyLeave.TimePermissionCode as EarlyLeaveTimePermissionCode");
            sql.AppendLine(",TimePermissionLateCome.TimePermissionCode as LateComeTimePermissionCode,");
            sql.AppendLine("timeAtt.DVacationCode");
            sql.AppendLine(" FROM dbo." + tableName);
            sql.AppendLine(" as timeAtt left join VacationType on timeAtt.DVacationCode=dbo.VacationType.VacationCode");
            // The two permission joins read the late-come and early-leave permissions through
            // separate aliases, keyed by the TimePermissionsMySerialIn and
            // TimePermissionsMySerialOut serials.
            sql.AppendLine(@" left join dbo.TimePermissions TimePermissionLateCome on TimePermissionLateCome.MySerial=timeAtt.TimePermissionsMySerialIn left join dbo.TimePermissionsTypes TimePermissionsTypesLateCome on TimePermissionsTypesLateCome.TimePermissionCode=TimePermissionLateCome.TimePermissionCode");
            sql.AppendLine(@" left join dbo.TimePermissions TimePermissionEarlyLeave on TimePermissionEarlyLeave.MySerial=timeAtt.TimePermissionsMySerialOut   left join dbo.TimePermissionsTypes TimePermissionsTypesEarlyLeave on TimePermissionsTypesEarlyLeave.TimePermissionCode=TimePermissionEarlyLeave.TimePermissionCode");
            sql.AppendLine(" left join HolidaysMap on HolidaysMap.DayDate=timeAtt.Date");
            return sql;
        }


        /// <summary>
        /// Sets status flags in place on the supplied rows, then returns a new list ordered by
        /// Date. Only rows whose DVacationCode is null or 0 are flagged. Flags are only ever set to
        /// 1, never cleared, so values already present on the rows are kept.
        /// </summary>
        public List<TimeAttendanceModel> EmployeeAttendanceStatus(List<TimeAttendanceModel> result)
        {
            // FingerprintStatus is the combined flag: a missing time in or out, or a non-zero late
            // or short duration.
            result
                .Where(x => (x.DVacationCode == null || x.DVacationCode == 0) && ((x.AcTimeIn == "" || x.AcTimeOut == "") || x.ComeLateHStr != "00:00" || x.ShortHStr != "00:00"))
                .ToList()
                .ForEach(x => { x.FingerprintStatus = 1; });
            // An empty string counts as missing; a null AcTimeIn does not match this test.
            result.Where(x => (x.DVacationCode == null || x.DVacationCode == 0) && (x.AcTimeIn == ""))
                .ToList()
                .ForEach(x => { x.AcTimeInStatus = 1; });

            result.Where(x => (x.DVacationCode == null || x.DVacationCode == 0) && (x.AcTimeOut == ""))
                .ToList()
                .ForEach(x => { x.AcTimeOutStatus = 1; });

            // Any ComeLateHStr other than exactly "00:00" counts as late, including null or empty.
            result.Where(x => (x.DVacationCode == null || x.DVacationCode == 0) && (x.ComeLateHStr != "00:00"))
                .ToList()
                .ForEach(x => { x.ComeLateHStrStatus = 1; });

            result.Where(x => (x.DVacationCode == null || x.DVacationCode == 0) && (x.ShortHStr != "00:00"))
                .ToList()
                .ForEach(x => { x.ShortHStrStatus = 1; });
            return result.OrderBy(x => x.Date).ToList();
        }

        /// <summary>
        /// Returns the shift name for one employee on one date, in Arabic when LanguageId maps to
        /// 1. It returns an empty string when no row matches or the query throws. The month table
        /// is chosen from GetTableDate rather than from attendanceDate directly.
        /// </summary>
        public string GetEmployeeShiftType(int employeeCode, DateTime attendanceDate, int startPeriod)
        {
            var result = "";
            DateTime tableDate = GetTableDate(attendanceDate, startPeriod);
            string tableName = "TimeAttend" + tableDate.Year + tableDate.Month.ToString("00");
            try
            {
                using (IDbConnection cn = new SqlConnection(ConnectionString))
                {
                    var sql = new StringBuilder();
                    sql.AppendLine($" select case when @langCode = 1 then Shift.Arabic_Name else Shift.Name end  as ShiftType   FROM dbo.{tableName} as src ");
                    sql.AppendLine("inner join ShiftsTypes as Shift on src.ShiftCode=Shift.ShiftCode ");
                    sql.AppendLine("where EmployeeCode = @EmployeeCode");
                    sql.AppendLine("and Date = @AttendanceDate");

                    // Only the date part of attendanceDate is compared; FirstOrDefault takes the
                    // first shift if several rows match.
                    result = cn.Query<string>(sql.ToString(), new { langCode = (int)base.LanguageId, EmployeeCode = employeeCode, AttendanceDate = attendanceDate.Date }).FirstOrDefault() ?? string.Empty;
                }
            }
            catch (Exception)
            {
            }
            return result;
        }
        /// <summary>
        /// Returns attendance for one date through the Entity Framework context, with employee
        /// names and HR-approved permission requests joined in. A row is kept when the employee
        /// belongs to sectionCode or has the given employee code. Errors return an empty list.
        /// </summary>
        public List<TimeAttendanceModel> GetEmployeeAttendanceByDate(string sectionCode, int? employeeCode, DateTime attendanceDate, int startPeriod)
        {
            DateTime tableDate = GetTableDate(attendanceDate, startPeriod);
            string tableName = "TimeAttend" + tableDate.Year + tableDate.Month.ToString("00");
            try
            {
                // Positional @p0, @p1 and @p2 bind attendanceDate, sectionCode and employeeCode in
                // that order. Each IN list therefore holds a single value.
                return _dbContext.Database.SqlQuery<TimeAttendanceModel>(@"SELECT Employees.EmployeeCode as EmployeeCode,Employees.Name as EmployeeName,Employees.Arabic_Name as EmployeeArabic_Name,Date,AcTimeIn,AcTimeOut,ComeLateMinutes,LeaveEarlyMinutes,ShortMinutes,TimeIn2,TimeOut2,VacationType.Arabic_Name,VacationType.Name,DateHijri,TimePermissionsTypes.Arabic_Name as PermNameAr,TimePermissionsTypes.Name as PermNameEn,TotalMinutes FROM dbo." + tableName + @" as time left join VacationType on time.VacationCode=dbo.VacationType.VacationCode left join dbo.WF_PermissionRequest on dbo.WF_PermissionRequest.PermissionsDate=time.Date and dbo.WF_PermissionRequest.EmployeeId=time.EmployeeCode and dbo.WF_PermissionRequest.HRApproval=1 left join dbo.TimePermissionsTypes on dbo.TimePermissionsTypes.TimePermissionsSystemTypeCode=dbo.WF_PermissionRequest.TimePermissionCode left join dbo.Employees on dbo.Employees.EmployeeCode=time.EmployeeCode where time.Date=@p0 and (Employees.SectionCode in (@p1) or Employees.EmployeeCode in (@p2))", attendanceDate, sectionCode, employeeCode).ToList();
            }
            catch (Exception)
            {
                return new List<TimeAttendanceModel>();
            }
        }

        /// <summary>
        /// Returns an employee's leave transactions, optionally narrowed by year and vacation code,
        /// and optionally reshaped into calendar entries. The config reads and the vacation-code
        /// lookup sit outside the try, so their exceptions reach the caller. Single throws if a
        /// config key is missing or duplicated.
        /// </summary>
        public List<LeaveTransactionModel> GetEmployeeVacationLeaveTransaction(int employeeCode, int? year, int? vacationCode, bool forScheduel)
        {
            var workBySeason = Convert.ToBoolean(dbContext.ConfigParameters.Single(p => p.ConfigKey == "WorkBySeason").ConfigValue);

            DateTime beginDate = DateTime.Now;
            DateTime endDate = DateTime.Now;
            var vacationLst = new List<int>();
            var result = new List<LeaveTransactionModel>();
            // With no vacation code given, all vacation types flagged DisplayInMovementVacations
            // are used, read over the branch connection.
            if (vacationCode == null)
            {
                using (IDbConnection cn = new SqlConnection(DALTATOWeb.Helper.AppBranchProperties.BranchAppConnection))
                {
                    StringBuilder sqlVac = new StringBuilder();

                    sqlVac.AppendLine("SELECT  VacationCode from VacationType ");
                    sqlVac.AppendLine("Where  DisplayInMovementVacations=1 ");

                    vacationLst = cn.Query<int>(sqlVac.ToString()).ToList();

                }
            }
            else
                vacationLst.Add((int)vacationCode);

            try
            {
                using (IDbConnection cn = new SqlConnection(BLL.Base.CommonFunctions.GetConnectionStringByConfig()))
                {
                    var sql = new StringBuilder();
                    sql.AppendLine("SELECT  *,");
                    sql.AppendLine("(select Name from VacationType where VacationCode=LeaveTransaction.VacationCode) as VacationNameEN,");
                    sql.AppendLine("(select Arabic_Name from VacationType where VacationCode=LeaveTransaction.VacationCode) as VacationNameAR,");
                    sql.AppendLine("(select MYColor from VacationType where VacationCode=LeaveTransaction.VacationCode) as MYColor");
                    sql.AppendLine(" FROM [dbo].[LeaveTransaction]");
                    sql.AppendLine(" where EmployeeCode=@EmployeeCode");
                    // With season mode on, the year runs from startPeriodTransaction of
                    // monthOfEndYear up to that same day a year later. For example, month 7 and
                    // day 1 cover FromDate values from 1 July of year up to but not including 1
                    // July of year + 1.
                    if (workBySeason && year != null)
                    {
                        int monthOfEndYear = Convert.ToInt32(dbContext.ConfigParameters.Single(p => p.ConfigKey == "WFMonthOfEndYear").ConfigValue);
                        int startPeriodTransaction = Convert.ToInt32(dbContext.ConfigParameters.Single(p => p.ConfigKey == "WFStartPeriodTransaction").ConfigValue);

                        beginDate = new DateTime((int)year, monthOfEndYear, startPeriodTransaction);
                        endDate = new DateTime((int)year + 1, monthOfEndYear, startPeriodTransaction);

                        sql.AppendLine(" and FromDate >=@beginDate and FromDate <@endDate");
                    }
                    else if (year != null)
                    {
                        // Without season mode, only the calendar year of FromDate is compared.
                        sql.AppendLine(" and  YEAR(FromDate)=@year");
                    }
                    if (vacationLst.Count > 0)
                    {
                        var vacLst = string.Join(",", vacationLst);

                        // The codes are sent as one comma-separated string to dbo.f_split, which
                        // the IN subquery reads from its val column.
                        sql.AppendLine(" and VacationCode IN (SELECT val FROM dbo.f_split('"+ vacLst + "', ','))");
                    }

                    result = cn.Query<LeaveTransactionModel>(sql.ToString(), new { EmployeeCode = employeeCode, Year = year, VacationCode = vacationCode, EndDate = endDate, BeginDate = beginDate }).ToList();
                }

                // For schedule use, each transaction becomes a calendar entry. A null ToDate
                // becomes DateTime's default value.
                if (forScheduel)
                    result = result.Select(p => new LeaveTransactionModel
                    {
                        Serial = p.Serial,
                        EmployeeCode = p.EmployeeCode,
                        VacationCode = p.VacationCode,
                        Start = p.FromDate,
                        End = p.ToDate.GetValueOrDefault(),
                        Title = LanguageId == Models.Base.Languages.Arabic ? p.VacationNameAR : p.VacationNameEN,
                        Description = p.Comment,
                        DaysCount = p.DaysCount,
                        MyColor = "#" + System.Drawing.Color.FromArgb(0, (int)(p.MYColor - (int)(p.MYColor / 65536d) * 65536 - (int)((p.MYColor - (int)(p.MYColor / 65536d) * 65536) / 256d) * 256),
                                (int)((p.MYColor - (int)(p.MYColor / 65536d) * 65536) / 256d), (int)(p.MYColor / 65536d)).R.ToString("X2") + System.Drawing.Color.FromArgb(0, (int)(p.MYColor - (int)(p.MYColor / 65536d) * 65536 - (int)((p.MYColor - (int)(p.MYColor / 65536d) * 65536) / 256d) * 256),
                                (int)((p.MYColor - (int)(p.MYColor / 65536d) * 65536) / 256d), (int)(p.MYColor / 65536d)).G.ToString("X2") + System.Drawing.Color.FromArgb(0, (int)(p.MYColor - (int)(p.MYColor / 65536d) * 65536 - (int)((p.MYColor - (int)(p.MYColor / 65536d) * 65536) / 256d) * 256),
                                (int)((p.MYColor - (int)(p.MYColor / 65536d) * 65536) / 256d), (int)(p.MYColor / 65536d)).B.ToString("X2")
                    }).ToList();


            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Turns each day of the employee's attendance month into a one-day calendar entry. Days
        /// with VacationCode 0 show the actual in and out times in a fixed colour; other days show
        /// the vacation name and the colour decoded from MYColor. Any failure returns an empty
        /// list.
        /// </summary>
        public List<LeaveTransactionModel> GetEmployeeAttendanceForSchedule(int employeeCode, DateTime attendanceDate, int startPeriod)
        {
            DateTime tableDate = GetTableDate(attendanceDate, startPeriod);
            string tableName = "TimeAttend" + tableDate.Year + tableDate.Month.ToString("00");
            var result = new List<LeaveTransactionModel>();
            var src = new List<TimeAttendanceModel>();

            try
            {
                using (IDbConnection cn = new SqlConnection(BLL.Base.CommonFunctions.GetConnectionStringByConfig()))
                {
                    var sql = new StringBuilder();
                    sql.AppendLine("Select");
                    sql.AppendLine("emp.EmployeeCode, emp.Name, emp.Arabic_Name,tim.Date as Date,");
                    sql.AppendLine("AcTimeIn, AcTimeOut,tim.VacationCode,MYColor,vac.Name as  VacationNameEN ,vac.Arabic_Name as VacationNameAR");
                    // There is no date filter, so every row for the employee in that month's table
                    // is returned.
                    sql.AppendLine("FROM " + tableName + " as tim");
                    sql.AppendLine("inner join Employees emp on emp.EmployeeCode=tim.EmployeeCode");
                    sql.AppendLine("left join VacationType as vac on vac.VacationCode=tim.VacationCode");
                    sql.AppendLine(" where emp.EmployeeCode=@EmployeeCode");

                    src = cn.Query<TimeAttendanceModel>(sql.ToString(), new { EmployeeCode = employeeCode }).ToList();
                }

                result = src.Select(p => new LeaveTransactionModel
                {
                    EmployeeCode = p.EmployeeCode ?? default(int),
                    VacationCode = p.VacationCode,
                    Start = p.Date,
                    End = p.Date,
                    Description = p.VacationCode == 0 ? " From " + p.AcTimeIn + " To " + p.AcTimeOut : LanguageId == Models.Base.Languages.Arabic ? p.VacationNameAR : p.VacationNameEN,
                    Title = p.VacationCode == 0 ? " From " + p.AcTimeIn + " To " + p.AcTimeOut : LanguageId == Models.Base.Languages.Arabic ? p.VacationNameAR : p.VacationNameEN,
                    DaysCount = 1,
                    MyColor = p.VacationCode == 0 ? "#348dc9" : "#" + System.Drawing.Color.FromArgb(0, (int)(p.MYColor - (int)(p.MYColor / 65536d) * 65536 - (int)((p.MYColor - (int)(p.MYColor / 65536d) * 65536) / 256d) * 256),
                                                                    (int)((p.MYColor - (int)(p.MYColor / 65536d) * 65536) / 256d), (int)(p.MYColor / 65536d)).R.ToString("X2") + System.Drawing.Color.FromArgb(0, (int)(p.MYColor - (int)(p.MYColor / 65536d) * 65536 - (int)((p.MYColor - (int)(p.MYColor / 65536d) * 65536) / 256d) * 256),
                                                                    (int)((p.MYColor - (int)(p.MYColor / 65536d) * 65536) / 256d), (int)(p.MYColor / 65536d)).G.ToString("X2") + System.Drawing.Color.FromArgb(0, (int)(p.MYColor - (int)(p.MYColor / 65536d) * 65536 - (int)((p.MYColor - (int)(p.MYColor / 65536d) * 65536) / 256d) * 256),
                                                                    (int)((p.MYColor - (int)(p.MYColor / 65536d) * 65536) / 256d), (int)(p.MYColor / 65536d)).B.ToString("X2")
                }).ToList();
            }
            catch (Exception)
            {

            }
            // Returns whatever was built before any exception, which is an empty list if the query
            // failed.
            return result;
        }

    }
}
