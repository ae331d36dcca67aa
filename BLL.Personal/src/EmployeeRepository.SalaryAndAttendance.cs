/*
 * Reads an employee's payroll and attendance figures from SQL Server. Most queries run through
 * Dapper against per-period tables whose names are built from a year and month, such as
 * Results202304, ResultNet2023 and TimeAttend202304; Entity Framework supplies config parameters,
 * currencies and employees. GetEmpSalaryDetails sums result lines into Basis bands. The attendance
 * readers map a date to its monthly table through GetTableDate. EmployeeAttendanceInfo totals
 * daily rows and then passes them to GetEmployeeAttandanceProfile, which turns the covered date
 * span into required hours. Most methods swallow query errors and return zero, an empty list or a
 * default object, so an error and an empty result look the same to callers.
 */
using Dapper;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using BLL.Base;
using BLL.Common;
using DAL.Common;
using DAL.Personal;
using Models.Common;
using Models.Personal;
using Models.WorkFlow;
using Models.Attendance;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace BLL.Personal
{
    public partial class EmployeeRepository : BaseRepository, IRepository<EmployeeModel, int>, IDisposable
    {
        /// <summary>
        /// Builds one entry per Basis band and adds each non-hidden result line of the employee
        /// into the band named by the line's CollectIn. It returns only bands with a non-zero total
        /// whose IsEffect matches isEffect. A calculateNo of 0 means lines of every calculation
        /// number are read.
        /// </summary>
        public List<SalaryItemDetailModel> GetEmpSalaryDetails(int employeeCode, int year, int month, byte calculateNo, bool isEffect, bool roundSalaryDetailsToInteger)
        {
            int? calcNomax = null;
            List<SalaryItemDetailModel> itemsResult = new List<SalaryItemDetailModel>();
            ConfigParameterRepository configParameterRepository = new ConfigParameterRepository(ConnectionString, LanguageId);
            bool displayPaySlipAfterSendNotif = Convert.ToBoolean(configParameterRepository.GetById("DisplayPaySlipAfterSendNotif").ConfigValue);
            bool displayPaySlipAfterClosingMonth = Convert.ToBoolean(configParameterRepository.GetById("DisplayPaySlipAfterClosingMonth").ConfigValue);
            int closingTransactionNumber = Convert.ToInt32(dbContext.ConfigParameters.Single(p => p.ConfigKey == "ClosingTransactionNumber").ConfigValue);

            // This gate applies only when payslips wait for month closing, the month is still open
            // and more than one closing transaction is configured. Lines are then capped at one
            // past the highest recorded close of the month. If no close exists yet, the empty list
            // is returned.
            if (!displayPaySlipAfterSendNotif && displayPaySlipAfterClosingMonth && !IsClosed(month, year) && closingTransactionNumber > 1)
            {
                using (IDbConnection conn = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    var multiCloseSqlquery = new StringBuilder();
                    multiCloseSqlquery.AppendLine("select Max (CloseNumber) from MultiClose where PYear=@year and Period=@month");
                    var calcNo = conn.Query<int?>(multiCloseSqlquery.ToString(), new { month, year }).FirstOrDefault();
                    if (calcNo != null)
                        calcNomax = (byte)calcNo + 1;
                    else
                        return itemsResult;
                }
            }

            // The table is chosen per month with a zero-padded month number, so year 2023 and
            // month 4 read Results202304.
            var tableName = "Results" + year.ToString() + month.ToString("00");
            List<PaySlipResultModel> payslipresult = new List<PaySlipResultModel>();
            try
            {
                using (IDbConnection conn = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    StringBuilder s = new StringBuilder();
                    StringBuilder s2 = new StringBuilder();
                    s.AppendLine("SELECT BandCode,Arabic_Name as BandNameAr,Name as BandNameEn,SystemEffect,");
                    s.AppendLine("CASE WHEN SystemEffect = 1 THEN 'True' ELSE 'False' END AS IsEffect");
                    s.AppendLine("FROM Basis");
                    // This first query fills the band list that the result lines are summed into.
                    // Bands that receive no line keep their initial value and can be dropped by
                    // the final BandValue filter.
                    itemsResult = conn.Query<SalaryItemDetailModel>(s.ToString()).ToList();
                    s2.AppendLine(" SELECT  EmployeeCode ,LineValue ,Basis.[BandCode] ,[LE_Share]  ,[CurrencyCode] ,[Hide],[CollectIn],[CollectInEx]");
                    s2.AppendLine($"FROM {tableName} as result inner join [dbo].[Basis] on Basis.BandCode=result.BandCode");
                    s2.AppendLine("where [EmployeeCode]=@employeeCode");
                    if (calculateNo != 0)
                    {
                        s2.AppendLine("and CalculateNumber = @calculateNo");
                    }
                    if (calcNomax != null)
                    {
                        s2.AppendLine("and CalculateNumber <= @calcNomax");
                    }
                    // Dapper sends all three parameters every time; the SQL only uses the ones
                    // whose conditions were appended above.
                    payslipresult = conn.Query<PaySlipResultModel>(s2.ToString(), new { employeeCode, calculateNo, calcNomax }).ToList();
                }
                foreach (var item in payslipresult.Where(a => a.Hide == false))
                {
                    // The currency name is looked up once per result line. It overwrites
                    // CurrencyName on each band the line feeds, so a band fed by several lines
                    // keeps the name of the last one.
                    var currencyName = _dbContext.Currencies.Where(a => a.CurrencyCode == item.CurrencyCode).Select(p => p.Name).FirstOrDefault();
                    //اذا كان محلي نضيف الاستحقاق الخصم 
                    if (item.CurrencyCode == 0)
                    {
                        // Local-currency lines (CurrencyCode 0) need a LineValue; a null one
                        // throws. That exception is passed on to the caller.
                        foreach (var pay in itemsResult.Where(a => a.BandCode == item.CollectIn))
                        {
                            // Several lines can feed the same band, so values accumulate here
                            // rather than being assigned.
                            pay.BandValue += item.LineValue.Value;
                            // A missing LE_Share counts as 0 for local lines.
                            pay.BandLocalValue = pay.BandLocalValue + (item.LE_Share ?? 0);
                            pay.CurrencyName = currencyName;
                            if (roundSalaryDetailsToInteger)
                            {
                                // Rounding happens after every addition, so with rounding on a
                                // band total is the running sum of rounded steps. For example,
                                // 10.4 plus 10.4 gives 10 and then 20, not 21.
                                pay.BandValue = Math.Round(pay.BandValue, 0);
                                pay.BandLocalValue = Math.Round(pay.BandLocalValue, 0);
                            }
                        }
                    }
                    else // الا ضيفها كأجنبي
                    {

                        foreach (var pay in itemsResult.Where(a => a.BandCode == item.CollectIn))
                        {
                            // A missing LineValue counts as 0 for foreign lines.
                            pay.BandValue = pay.BandValue + (item.LineValue ?? 0);
                            // Foreign lines need LE_Share, the local-currency share; a null one
                            // throws to the caller in the same way.
                            pay.BandLocalValue += item.LE_Share.Value;
                            if (roundSalaryDetailsToInteger)
                            {
                                pay.BandValue = Math.Round(pay.BandValue, 0);
                                pay.BandLocalValue = Math.Round(pay.BandLocalValue, 0);
                            }
                            pay.CurrencyName = currencyName;
                        }
                    }
                }
            }
            catch (SqlException)
            {
                // A query error, such as a month with no results table, still gives no lines;
                // an error while summing is passed on to the caller.
            }

            // The band list is also returned after a swallowed SqlException. It then holds
            // whatever was summed before the failure.
            return itemsResult.Where(a => a.BandValue != 0 && a.IsEffect == isEffect).ToList();
        }
        /// <summary>
        /// Reads the stored net pay. For calclateNo above 1 it reads the column NetN from
        /// ResultNetExtension, so 3 reads Net3. Otherwise it reads Net from the year's ResultNet
        /// table, for example ResultNet2023.
        /// </summary>
        public double GetEmployeeResultNet(int employeeCode, int year, int month, byte calclateNo)
        {
            try
            {
                if (calclateNo > 1)
                    return _dbContext.Database.SqlQuery<double>("SELECT Net" + calclateNo.ToString() + " from dbo.ResultNetExtension where EmployeeCode=@p0 and PYear=@p1 and Period=@p2 ", employeeCode, year, month).FirstOrDefault();
                else
                    return _dbContext.Database.SqlQuery<double>($"SELECT Net from dbo.ResultNet{year} where EmployeeCode=@p0 and PYear=@p1 and Period=@p2 ", employeeCode, year, month).FirstOrDefault();
            }
            catch (Exception)
            {
                // Both a missing row, through FirstOrDefault on double, and any query error give
                // 0.
                return 0;
            }
        }


        /// <summary>
        /// Reads OverMinutes for one employee and day from the monthly attendance table picked by
        /// GetTableDate.
        /// </summary>
        public double GetEmployeeOverMinutes(int employeeCode, DateTime attendanceDate, int startPeriod)
        {

            DateTime tableDate = GetTableDate(attendanceDate, startPeriod);
            var tableName = "TimeAttend" + tableDate.Year.ToString() + tableDate.Month.ToString("00");
            double overMinutes;
            try
            {
                using (IDbConnection conn = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    StringBuilder s = new StringBuilder();
                    s.AppendLine(" SELECT isnull(OverMinutes,0) FROM dbo." + tableName + " as timeAtt  where timeAtt.EmployeeCode=@EmployeeCode and Date = @AttendanceDate");
                    overMinutes = Convert.ToDouble(conn.Query<string>(s.ToString(), new { EmployeeCode = employeeCode, AttendanceDate = attendanceDate.Date }).FirstOrDefault());
                }
            }
            catch (Exception)
            {
                overMinutes = 0;
            }
            return overMinutes;
        }


        /// <summary>
        /// Moves a date into the next month's table once the day reaches startPeriod. A startPeriod
        /// of 1 always keeps the calendar month. Example: with startPeriod 26, 27 March maps to
        /// April and 25 March stays in March; 27 December maps to January of the next year. Only
        /// the year and month of the result are used by callers.
        /// </summary>
        private DateTime GetTableDate(DateTime attendanceDate, int startPeriod)
        {
            int start = startPeriod;
            DateTime tableDate = attendanceDate;
            if (tableDate.Day >= start && start != 1)
                tableDate = tableDate.AddMonths(1);
            else
                tableDate = tableDate.AddMonths(0);
            return tableDate;
        }

        /// <summary>
        /// Reads one day's shift and clock data for overtime. Overtime is described as running from
        /// the shift's end time to the actual clock-out.
        /// </summary>
        public EmployeeOverTimeAttandace GetEmployeeOverTimeMinutes(int employeeCode, DateTime attendanceDate, int startPeriod)
        {
            DateTime tableDate = GetTableDate(attendanceDate, startPeriod);
            var tableName = "TimeAttend" + tableDate.Year.ToString() + tableDate.Month.ToString("00");
            // Unlike the other attendance readers, this one sends the date as a "yyyy-MM-dd"
            // string rather than as a DateTime.
            string attendanceDateTo = attendanceDate.ToString("yyyy-MM-dd");
            EmployeeOverTimeAttandace employeeOverTimeAttandace = new EmployeeOverTimeAttandace();
            try
            {
                using (IDbConnection conn = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    StringBuilder s = new StringBuilder();
                    s.AppendLine(" SELECT isnull(OverMinutes,0) as OverMinutes,ShiftsTypes.IgnoreMinutesBeforeTimeIn,ShiftsTypes.ShiftTimeFrom ,ShiftsTypes.ShiftTimeTo as ShiftTimeTo, AcTimeIn,AcTimeOut , timeAtt.ShiftCode as ShiftCode ,  ShiftsTypes.ShiftTimeTypeCode,isnull(WorkMinutes,0) as WorkMinutes ,ShiftsTypes.WorkingHours as ShiftWorkingHours FROM  dbo." + tableName + " as timeAtt  inner join ShiftsTypes on ShiftsTypes.ShiftCode=timeAtt.ShiftCode" +
                        " where timeAtt.EmployeeCode=@EmployeeCode and timeAtt.Date =@AttendanceDate");
                    // Only the first matching row is used. With no row, or on any error, a
                    // default-constructed object is returned.
                    var result = conn.Query<TimeAttendanceModel>(s.ToString(), new { EmployeeCode = employeeCode, AttendanceDate = attendanceDateTo }).FirstOrDefault();
                    if (result != null)
                    {
                        employeeOverTimeAttandace.AcTimeIn = result.AcTimeIn;
                        employeeOverTimeAttandace.ShiftTimeFrom = result.ShiftTimeFrom;
                        employeeOverTimeAttandace.overTimeFrom = result.ShiftTimeTo;
                        employeeOverTimeAttandace.overTimeTo = result.AcTimeOut;
                        employeeOverTimeAttandace.ShiftCode = result.ShiftCode;
                        employeeOverTimeAttandace.overMinutes
                            = Convert.ToDouble(result.OverMinutes);
                        employeeOverTimeAttandace.WorkMinutes
                            = Convert.ToDouble(result.WorkMinutes);
                        employeeOverTimeAttandace.ShiftTimeTypeCode = result.ShiftTimeTypeCode;
                        employeeOverTimeAttandace.ShiftWorkingHours = result.ShiftWorkingHours;
                        // A shift counts as flexible only when its ShiftTimeTypeCode is 2.
                        employeeOverTimeAttandace.ShifFlexible = result.ShiftTimeTypeCode == 2;
                        employeeOverTimeAttandace.IgnoreMinutesBeforeTimeIn = result.IgnoreMinutesBeforeTimeIn;
                    }
                }
            }
            catch (Exception)
            {
            }
            return employeeOverTimeAttandace;
        }
        /// <summary>
        /// Reads one day's work minutes and actual in and out times. With no row or on error, the
        /// object keeps its default values.
        /// </summary>
        public EmployeeWorkMinuteDto GetEmployeeWorkMinutes(int employeeCode, DateTime attendanceDate, int startPeriod)
        {

            DateTime tableDate = GetTableDate(attendanceDate, startPeriod);
            var tableName = "TimeAttend" + tableDate.Year.ToString() + tableDate.Month.ToString("00");
            EmployeeWorkMinuteDto employeeWorkMinutes = new EmployeeWorkMinuteDto();
            try
            {
                using (IDbConnection conn = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    StringBuilder s = new StringBuilder();
                    s.AppendLine(" SELECT isnull(WorkMinutes,0) as WorkMinutes ,AcTimeIn,AcTimeOut FROM dbo." + tableName + " as timeAtt  where timeAtt.EmployeeCode=@EmployeeCode and timeAtt.Date = @AttendanceDate");
                    var result = conn.Query<TimeAttendanceModel>(s.ToString(), new { EmployeeCode = employeeCode, AttendanceDate = attendanceDate.Date }).FirstOrDefault();
                    if (result != null)
                    {
                        employeeWorkMinutes.WorkMinutes
                            = Convert.ToDouble(result.WorkMinutes);
                        employeeWorkMinutes.AcTimeIn = result.AcTimeIn;
                        employeeWorkMinutes.AcTimeOut = result.AcTimeOut;
                    }
                }
            }
            catch (Exception)
            {
            }

            return employeeWorkMinutes;
        }
        /// <summary>
        /// Needs a non-empty list, because the employee code comes from the first entry. The
        /// required days are the inclusive span from the earliest to the latest date, minus days
        /// off and/or holidays depending on two config flags. When both flags are true, nothing is
        /// subtracted.
        /// </summary>
        public EmployeeAttandanceProfile GetEmployeeAttandanceProfile(List<TimeAttendanceModel> timeAttendance, decimal totalWorkingHour, double workHoures )
        {
            int employeeCode = timeAttendance[0].EmployeeCode.GetValueOrDefault();
            var employeeAttandanceProfile = new EmployeeAttandanceProfile();
            DateTime from = timeAttendance.Select(x => x.Date).Min();
            DateTime to = timeAttendance.Select(x => x.Date).Max();
            #region دوام الجمعة والسبت

            string HolidayIncluded = dbContext.ConfigParameters.Single(p => p.ConfigKey == "HolidayIncludedInWorkingDays").ConfigValue;
            string DayOffIncluded = dbContext.ConfigParameters.Single(p => p.ConfigKey == "DayOffIncludedInWorkingDays").ConfigValue;
            var HolidayIncludedBool = Convert.ToBoolean(HolidayIncluded);
            var DayOffIncludedBool = Convert.ToBoolean(DayOffIncluded);

            #endregion
            // The span is inclusive, so rows from 1 June to 30 June give 30 days even if some
            // dates have no row.
            int totl = (to.Date - from.Date).Days + 1;

            if (!HolidayIncludedBool && !DayOffIncludedBool)
            {
                // With neither flag set, holidays and days off are both removed, using one
                // combined count.
                var holidaysCount = GetDayOffandHolidayCount(from, to, employeeCode);
                //حذف ايام العطل الرسمية من ايام الدوام المطلوب
                totl -= holidaysCount??0;
            }
            //نحذف ايمام الجمعة والسبت 
            else if (HolidayIncludedBool && !DayOffIncludedBool)
            {
                var holidaysCount = GetEmpDayOffCount( from, to, employeeCode);
                totl -= holidaysCount ?? 0;
            }
            //نحذف ايام العطل الرسمية
            else if (DayOffIncludedBool && !HolidayIncludedBool)
            {
                var finalCount = GetEmpHolidayCount(from, to, employeeCode);
                totl -= finalCount ?? 0;
            }
            employeeAttandanceProfile.DaysCount = totl;
            // Example: 22 days at 8 hours gives 176 required hours. With 150 hours counted, the
            // remaining hours are 26 and the percentage is 85.23.
            employeeAttandanceProfile.RequiredWorkingHours = Math.Round(totl * workHoures, 2);
            employeeAttandanceProfile.RemainingHours = Math.Round(employeeAttandanceProfile.RequiredWorkingHours - (double)(double)totalWorkingHour, 2);
            employeeAttandanceProfile.RemainingHoursTime = GetTimeFromMinuts(employeeAttandanceProfile.RemainingHours);
            if ((double)(double)totalWorkingHour > 0 && employeeAttandanceProfile.RequiredWorkingHours > 0)
                employeeAttandanceProfile.PercentageWorking = Math.Ceiling(employeeAttandanceProfile.PercentageWorking);
            // This assignment sets PercentageWorking from the counted and required hours. A value
            // of 100 means counted hours equal required hours.
            employeeAttandanceProfile.PercentageWorking = Math.Round((double)(double)totalWorkingHour / (double)employeeAttandanceProfile.RequiredWorkingHours * 100, 2);
            return employeeAttandanceProfile;
        }

        /// <summary>
        /// Despite the parameter name, the value is read as fractional hours and formatted as
        /// signed hh:mm. For example, -2.5 gives "-02:30" and 12.25 gives "12:15". The hours part
        /// is not capped at two digits.
        /// </summary>
        private string GetTimeFromMinuts(double minutes)
        {
            string neg = minutes < 0 ? "-" : "";
            double hours = Math.Floor(Math.Abs(minutes));
            double min = Math.Floor(Math.Abs(minutes) * 60 % 60);
            return neg + (hours < 10 ? "0" : "") + hours + ":" + (min < 10 ? "0" : "") + min;
        }

        /// <summary>
        /// Totals a list of daily attendance rows for one employee and returns the profile from
        /// GetEmployeeAttandanceProfile, with the summed figures filled in. The employee is taken
        /// from the first row, so the list must not be empty.
        /// </summary>
        public EmployeeAttandanceProfile EmployeeAttendanceInfo(List<TimeAttendanceModel> result,
            List<VacationTypeModel> vacTypesList, List<TimePermissionsTypeModel> timePermissionsTypeList)
        {

            int? empCode = result[0].EmployeeCode;
            // The employee's own daily hours are used when they are set and non-zero. Otherwise
            // the WFDailyWorkingHours config value is used. An employee row must exist for the
            // code.
            var dailyWorkingHours = _dbContext.Employees.FirstOrDefault(x => x.EmployeeCode == empCode)
                .AttendWorkingHours ?? 0;
            if (dailyWorkingHours == 0)
            {
                dailyWorkingHours = Convert.ToDouble(dbContext.ConfigParameters.FirstOrDefault(x => x.ConfigKey == "WFDailyWorkingHours").ConfigValue);
            }

            result.ForEach(p =>
            {
                // A day whose vacation type counts toward working hours is credited with a full
                // day's hours. A day with no vacation, or with a type not in vacTypesList, gets 0.
                // A null DVacationCode is matched as code 0.
                p.WFDailyWorkingHours = (vacTypesList
                        .FirstOrDefault(x => x.VacationCode == p.DVacationCode.GetValueOrDefault())?.IncludeWorkingHour ?? false)
                    ? (decimal)dailyWorkingHours
                    : 0;
            });

            int permLateComeTotalMinutes = 0;
            result.ForEach(x =>
            {
                // Only permission minutes whose permission type counts toward working hours are
                // added. Rows with an unknown or unlisted type add nothing.
                permLateComeTotalMinutes += (timePermissionsTypeList
                        .FirstOrDefault(b => b.TimePermissionCode == x.LateComeTimePermissionCode)
                        ?.IncludeWorkingHour ?? false)
                    ? x.PermLateComeTotalMinutes.GetValueOrDefault()
                    : 0;
            });
            int permEarlyLeaveTotalMinutes = 0;
            result.ForEach(x =>
            {
                permEarlyLeaveTotalMinutes += (timePermissionsTypeList
                        .FirstOrDefault(b => b.TimePermissionCode == x.EarlyLeaveTimePermissionCode)
                        ?.IncludeWorkingHour ?? false)
                    ? x.PermEarlyLeaveTotalMinutes.GetValueOrDefault()
                    : 0;
            });
            // Minutes are turned into hours with two decimals, so 90 minutes becomes 1.50.
            decimal lateMinWithPre =
                Convert.ToDecimal(Math.Round((decimal)permLateComeTotalMinutes / 60, 2));
            decimal earlyLeaveMinWithPre =
                Convert.ToDecimal(Math.Round((decimal)permEarlyLeaveTotalMinutes / 60, 2));

            // When this flag is true, the required-hours profile is measured against clocked hours
            // alone. Otherwise vacation and counted permission hours are included as well.
            bool actualWorkingHoursPercentage =
                Convert.ToBoolean(dbContext.ConfigParameters.FirstOrDefault(x => x.ConfigKey == "ActualWorkingHoursPercentage").ConfigValue);

            decimal WorkingHoures = result.Sum(p => p.dWorkingHour);
            decimal VacationHoures = result.Sum(x => x.WFDailyWorkingHours);
            decimal Total = WorkingHoures + VacationHoures + lateMinWithPre + earlyLeaveMinWithPre;

            EmployeeAttandanceProfile eaf = GetEmployeeAttandanceProfile(result, actualWorkingHoursPercentage ? WorkingHoures : Total, dailyWorkingHours);
            // TotalTime is read after TotalWorkingHours is set on the line before it.
            eaf.TotalWorkingHours = Math.Round(WorkingHoures, 2);
            eaf.TotalTime = Math.Round(eaf.TotalWorkingHours, 2);
            eaf.TotalVacationHours = Math.Round(VacationHoures, 2);
            eaf.TotalLateMinutes = Math.Round(lateMinWithPre, 2);
            eaf.TotalEarlyLeaveMinutes = Math.Round(earlyLeaveMinWithPre, 2);
            eaf.Total = Math.Round(Total, 2);
            // ComeLateH and ShortH are summed as given and then formatted as hh:mm through
            // GetTimeFromMinuts, which reads them as fractional hours.
            eaf.ComeLateHSum = result.Sum(p => p.ComeLateH);
            eaf.ShortHSum = result.Sum(p => p.ShortH);
            eaf.ComeLateHSumString = GetTimeFromMinuts((double)eaf.ComeLateHSum);
            eaf.ShortHSumString = GetTimeFromMinuts((double)eaf.ShortHSum);
            return eaf;
        }
        #region  HR API  

        /// <summary>
        /// Returns every row of the employee in the given month's attendance table. The year and
        /// month are used directly here, without the start-period shift applied by GetTableDate.
        /// </summary>
        public List<TimeAttendanceModel> GetEmployeeAttendance(int employeeCode, int year, int month)
        {
            var tableName = "TimeAttend" + year.ToString() + month.ToString("00");
            List<TimeAttendanceModel> dAttendsList;
            try
            {
                using (IDbConnection conn = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    // GetEmpTimeAttend supplies the base select for the table; only the employee
                    // filter is appended here. LanguageId is sent for that base query.
                    var s = GetEmpTimeAttend(tableName);
                    s.AppendLine("where timeAtt.EmployeeCode=@EmployeeCode");
                    dAttendsList = conn.Query<TimeAttendanceModel>(s.ToString(), new { LanguageId = (int)LanguageId, EmployeeCode = employeeCode }).ToList();
                }
            }
            catch (Exception)
            {
                // A missing monthly table or any other error gives an empty list rather than an
                // exception.
                dAttendsList = new List<TimeAttendanceModel>();
            }

            return dAttendsList;
        }
        /// <summary>
        /// Returns the raw check-in and check-out records for the employee, with both ends of the
        /// MyDate range inclusive. Any error gives an empty list.
        /// </summary>
        public List<TimeCheckInOutPureDataModel> GetEmployeeAttendancePureData(int employeeCode, DateTime beginDate, DateTime endDate)
        {
            List<TimeCheckInOutPureDataModel> pureAttends;
            try
            {
                using (IDbConnection conn = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    StringBuilder s = new StringBuilder();
                    s.AppendLine("SELECT * ");
                    s.AppendLine(" FROM dbo.TimeCheckInOutPureData");
                    s.AppendLine("where EmployeeCode=@EmployeeCode");
                    s.AppendLine(" and MyDate >=@beginDate and MyDate <=@endDate");
                    pureAttends = conn.Query<TimeCheckInOutPureDataModel>(s.ToString(), new { LanguageId = (int)LanguageId, EmployeeCode = employeeCode, beginDate, endDate }).ToList();
                }
            }
            catch (Exception)
            {
                pureAttends = new List<TimeCheckInOutPureDataModel>();
            }
            return pureAttends;
        }
        #endregion
    }
}
