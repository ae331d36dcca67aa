/*
 * Computes an employee's remaining leave balance on a date for one of four leave kinds (collect
 * codes 1, 2, 3 and 8), using a per-employee, per-year VacationDue row.
 * GetEmployeeVacationDueSeperated is the entry point. It reads the period-rule code for the leave
 * kind from ConfigParameter. GetCalcVacationMonthYear then turns that rule and the request and
 * vacation dates into a base month, a day count, a balance date and possibly a new year, all
 * through ref parameters, and GetBalanceByVacationDue turns these into a figure. That figure is
 * the stored balance at the end of the base month plus a prorated share of the next month, or a
 * holiday count for kind 3. The month getters map month numbers 1 to 12 onto twelve numbered
 * columns and return 0 for any other number.
 */
using BLL.Base;
using DAL.Base45;
using Dapper;
using Models.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace BLL.Common
{
    /// <summary>
    /// Has no fields of its own: each call reads configuration and data again. Queries use either
    /// the inherited ConnectionString or the one from CommonFunctions.GetConnectionStringByConfig,
    /// depending on the method.
    /// </summary>
    public class ReportHelperRepository : BaseRepository
    {
        public ReportHelperRepository(string connectionString, Models.Base.Languages languageId) : base(connectionString, languageId)
        {
        }

        /// <summary>
        /// The request date sets the starting year and month. The vacation dates matter only for
        /// the period rules that base the balance on the from-date or the to-date; the other rules
        /// ignore them.
        /// </summary>
        public double GetEmployeeVacationDueSeperated(int employeeCode, DateTime requestDate, string requestDateHijri, int vacationCollectCode, DateTime vacationDateFrom, string vacationDateFromHijri, DateTime vacationDateTo, string vacationDateToHijri)
        {
            // These starting values stay as they are when the period rule matches no case in
            // GetCalcVacationMonthYear, for example rule 0 from an unknown collect code. The
            // balance then uses base month Constants.One, no proration and a default balance date.
            int days = 0;
            DateTime balanceDate = new DateTime();
            int currentMonth = Constants.One;
            // Year and month come from the Hijri string when the branch is Hijri, otherwise from
            // the DateTime.
            CommonFunctions.GetYearMonthFromDate(DALTATOWeb.Helper.AppBranchProperties.IsHijri, requestDate, requestDateHijri, out int year, out int month);
            // The period code is fetched first and passed in. Year and month are passed by ref and
            // may be overwritten, so the year handed on below is not always the request year.
            GetCalcVacationMonthYear(vacationDateFrom, vacationDateFromHijri, vacationDateTo, vacationDateToHijri, GetcBalanceCalcPeriod(vacationCollectCode), ref year, ref month, ref days, ref balanceDate, ref currentMonth);
            return GetBalanceByVacationDue(year, employeeCode, vacationCollectCode, currentMonth, days, balanceDate);
        }

        /// <summary>
        /// Returns the period-rule code stored for a leave kind. Kinds 1, 2, 3 and 8 each read
        /// their own ConfigParameter key, and any other kind returns 0. A missing key gives a null
        /// string, which Convert.ToInt32 turns into 0. A non-numeric value throws FormatException
        /// to the caller.
        /// </summary>
        private int GetcBalanceCalcPeriod(int vacationCollectCode)
        {

            int BalanceCalcPeriod = 0;
            switch (vacationCollectCode)
            {
                case 1:
                    BalanceCalcPeriod = Convert.ToInt32(DapperDataLayer.Query<string>(ConnectionString, "select ConfigValue from  ConfigParameter where ConfigKey ='VacBalanceCalcPeriod'", null).FirstOrDefault());
                    break;
                case 2:
                    BalanceCalcPeriod = Convert.ToInt32(DapperDataLayer.Query<string>(ConnectionString, "select ConfigValue from  ConfigParameter where ConfigKey ='VacDayoffBalanceCalcPeriod'", null).FirstOrDefault());
                    break;

                case 3:
                    BalanceCalcPeriod = Convert.ToInt32(DapperDataLayer.Query<string>(ConnectionString, "select ConfigValue from  ConfigParameter where ConfigKey ='VacHolidayBalanceCalcPeriod'", null).FirstOrDefault());
                    break;

                case 8:
                    BalanceCalcPeriod = Convert.ToInt32(DapperDataLayer.Query<string>(ConnectionString, "select ConfigValue from  ConfigParameter where ConfigKey ='VacOtherBalanceCalcPeriod'", null).FirstOrDefault());
                    break;

            }
            return BalanceCalcPeriod;
        }


        /// <summary>
        /// Returns the first month still open for the year: the highest closed period plus one,
        /// capped at 12. For example, periods 1 to 5 closed gives 6, period 12 closed gives 12, and
        /// no closing rows gives 1. Any exception, such as a failed connection, is swallowed and
        /// yields 0.
        /// </summary>
        public int GetClosingMonth(int year)
        {
            int closeMonth;
            try
            {

                // Opens on the connection string from CommonFunctions.GetConnectionStringByConfig,
                // not on the ConnectionString given to the constructor.
                using (IDbConnection db = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    var query = new StringBuilder();
                    query.AppendLine("Select max(period) from Closing where PYear=@year ");
                    // MAX without GROUP BY always returns one row, so an empty year shows up as a
                    // NULL value rather than as no rows. The nullable byte keeps that NULL visible
                    // for the check below.
                    var month = db.Query<byte?>(query.ToString(), new { year }).FirstOrDefault();

                    if (month == null)

                        closeMonth = 1;
                    else if (month == 12)
                        closeMonth = (byte)month;
                    else
                        closeMonth = (byte)month + 1;


                }
            }
            catch (Exception ex)
            {
                closeMonth = 0;
            }


            return closeMonth;
        }


        /// <summary>
        /// Loads the VacationDue row for one employee and year. When there is no row the result is
        /// null, which GetBalanceByVacationDue turns into a 0 balance. An exception instead gives a
        /// new empty model, so the caller carries on and reads that model's default values.
        /// </summary>
        public VacationDueModel GetVacationDue(int employeeCode, int pYear)
        {
            VacationDueModel vacationDue;
            try
            {
                using (IDbConnection db = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    var query = new StringBuilder();
                    query.AppendLine(" SELECT * From VacationDue");
                    query.AppendLine("WHERE EmployeeCode=@EmployeeCode and PYear=@PYear");

                    vacationDue = db.Query<VacationDueModel>(query.ToString(), new { EmployeeCode = employeeCode, PYear = pYear }).FirstOrDefault();
                    db.Close();
                }
            }
            catch (Exception ex)
            {
                vacationDue = new VacationDueModel();
            }


            return vacationDue;
        }



        /// <summary>
        /// Returns the annual balance stored for the given month. A month outside 1 to 12 gives 0.
        /// This matters when a caller asks for currentMonth + 1 with currentMonth 12, because 13
        /// falls to the default.
        /// </summary>
        public double GetAnnualBalanceByMonth(int month, VacationDueModel vacationDue)
        {


            switch (month)
            {
                case 1:
                    return Convert.ToDouble(vacationDue.AnnualBalance01);

                case 2:
                    return Convert.ToDouble(vacationDue.AnnualBalance02);

                case 3:
                    return Convert.ToDouble(vacationDue.AnnualBalance03);

                case 4:
                    return Convert.ToDouble(vacationDue.AnnualBalance04);

                case 5:
                    return Convert.ToDouble(vacationDue.AnnualBalance05);

                case 6:
                    return Convert.ToDouble(vacationDue.AnnualBalance06);

                case 7:
                    return Convert.ToDouble(vacationDue.AnnualBalance07);

                case 8:
                    return Convert.ToDouble(vacationDue.AnnualBalance08);

                case 9:
                    return Convert.ToDouble(vacationDue.AnnualBalance09);

                case 10:
                    return Convert.ToDouble(vacationDue.AnnualBalance10);

                case 11:
                    return Convert.ToDouble(vacationDue.AnnualBalance11);

                case 12:
                    return Convert.ToDouble(vacationDue.AnnualBalance12);

                default:
                    return 0;

            }
        }

        /// <summary>
        /// Returns the day-off balance stored for the month, using the same 1-to-12 mapping and 0
        /// fallback as GetAnnualBalanceByMonth.
        /// </summary>
        public double GetDayoffBalanceByMonth(int month, VacationDueModel vacationDue)
        {


            switch (month)
            {
                case 1:
                    return Convert.ToDouble(vacationDue.DayoffBalance01);

                case 2:
                    return Convert.ToDouble(vacationDue.DayoffBalance02);

                case 3:
                    return Convert.ToDouble(vacationDue.DayoffBalance03);

                case 4:
                    return Convert.ToDouble(vacationDue.DayoffBalance04);

                case 5:
                    return Convert.ToDouble(vacationDue.DayoffBalance05);

                case 6:
                    return Convert.ToDouble(vacationDue.DayoffBalance06);

                case 7:
                    return Convert.ToDouble(vacationDue.DayoffBalance07);

                case 8:
                    return Convert.ToDouble(vacationDue.DayoffBalance08);

                case 9:
                    return Convert.ToDouble(vacationDue.DayoffBalance09);

                case 10:
                    return Convert.ToDouble(vacationDue.DayoffBalance10);

                case 11:
                    return Convert.ToDouble(vacationDue.DayoffBalance11);

                case 12:
                    return Convert.ToDouble(vacationDue.DayoffBalance12);

                default:
                    return 0;

            }
        }


        /// <summary>
        /// Returns the annual leave consumed in the month. GetBalanceByVacationDue subtracts it in
        /// full, not prorated by days, so month 13 or 0 means no deduction.
        /// </summary>
        private double GetConsumeAnnualByMonth(int month, VacationDueModel vacationDue)
        {

            switch (month)
            {
                case 1:
                    return Convert.ToDouble(vacationDue.ConsumeAnnual01);

                case 2:
                    return Convert.ToDouble(vacationDue.ConsumeAnnual02);

                case 3:
                    return Convert.ToDouble(vacationDue.ConsumeAnnual03);

                case 4:
                    return Convert.ToDouble(vacationDue.ConsumeAnnual04);

                case 5:
                    return Convert.ToDouble(vacationDue.ConsumeAnnual05);

                case 6:
                    return Convert.ToDouble(vacationDue.ConsumeAnnual06);

                case 7:
                    return Convert.ToDouble(vacationDue.ConsumeAnnual07);

                case 8:
                    return Convert.ToDouble(vacationDue.ConsumeAnnual08);

                case 9:
                    return Convert.ToDouble(vacationDue.ConsumeAnnual09);

                case 10:
                    return Convert.ToDouble(vacationDue.ConsumeAnnual10);

                case 11:
                    return Convert.ToDouble(vacationDue.ConsumeAnnual11);

                case 12:
                    return Convert.ToDouble(vacationDue.ConsumeAnnual12);

                default:
                    return 0;

            }
        }

        /// <summary>
        /// Returns the annual leave discounted in the month. Like consumption, it is subtracted in
        /// full after the prorated accrual is added.
        /// </summary>
        private double GetDiscountAnnualByMonth(int month, VacationDueModel vacationDue)
        {

            switch (month)
            {
                case 1:
                    return Convert.ToDouble(vacationDue.DiscountAnnual01);

                case 2:
                    return Convert.ToDouble(vacationDue.DiscountAnnual02);

                case 3:
                    return Convert.ToDouble(vacationDue.DiscountAnnual03);

                case 4:
                    return Convert.ToDouble(vacationDue.DiscountAnnual04);

                case 5:
                    return Convert.ToDouble(vacationDue.DiscountAnnual05);

                case 6:
                    return Convert.ToDouble(vacationDue.DiscountAnnual06);

                case 7:
                    return Convert.ToDouble(vacationDue.DiscountAnnual07);

                case 8:
                    return Convert.ToDouble(vacationDue.DiscountAnnual08);

                case 9:
                    return Convert.ToDouble(vacationDue.DiscountAnnual09);

                case 10:
                    return Convert.ToDouble(vacationDue.DiscountAnnual10);

                case 11:
                    return Convert.ToDouble(vacationDue.DiscountAnnual11);

                case 12:
                    return Convert.ToDouble(vacationDue.DiscountAnnual12);

                default:
                    return 0;

            }
        }

        /// <summary>
        /// Returns the day-off entitlement for the month. GetBalanceByVacationDue divides it by
        /// that month's length from CommonFunctions.GetMonthDays and multiplies by the day count.
        /// </summary>
        private double GetDayoffByMonth(int month, VacationDueModel vacationDue)
        {

            switch (month)
            {
                case 1:
                    return Convert.ToDouble(vacationDue.Dayoff01);

                case 2:
                    return Convert.ToDouble(vacationDue.Dayoff02);

                case 3:
                    return Convert.ToDouble(vacationDue.Dayoff03);

                case 4:
                    return Convert.ToDouble(vacationDue.Dayoff04);

                case 5:
                    return Convert.ToDouble(vacationDue.Dayoff05);

                case 6:
                    return Convert.ToDouble(vacationDue.Dayoff06);

                case 7:
                    return Convert.ToDouble(vacationDue.Dayoff07);

                case 8:
                    return Convert.ToDouble(vacationDue.Dayoff08);

                case 9:
                    return Convert.ToDouble(vacationDue.Dayoff09);

                case 10:
                    return Convert.ToDouble(vacationDue.Dayoff10);

                case 11:
                    return Convert.ToDouble(vacationDue.Dayoff11);

                case 12:
                    return Convert.ToDouble(vacationDue.Dayoff12);

                default:
                    return 0;

            }
        }

        /// <summary>
        /// Returns the day-off consumption for the month, which is subtracted in full after
        /// proration.
        /// </summary>
        private double GetConsumeDayoffByMonth(int month, VacationDueModel vacationDue)
        {


            switch (month)
            {
                case 1:
                    return Convert.ToDouble(vacationDue.ConsumeDayoff01);

                case 2:
                    return Convert.ToDouble(vacationDue.ConsumeDayoff02);

                case 3:
                    return Convert.ToDouble(vacationDue.ConsumeDayoff03);

                case 4:
                    return Convert.ToDouble(vacationDue.ConsumeDayoff04);

                case 5:
                    return Convert.ToDouble(vacationDue.ConsumeDayoff05);

                case 6:
                    return Convert.ToDouble(vacationDue.ConsumeDayoff06);

                case 7:
                    return Convert.ToDouble(vacationDue.ConsumeDayoff07);

                case 8:
                    return Convert.ToDouble(vacationDue.ConsumeDayoff08);

                case 9:
                    return Convert.ToDouble(vacationDue.ConsumeDayoff09);

                case 10:
                    return Convert.ToDouble(vacationDue.ConsumeDayoff10);

                case 11:
                    return Convert.ToDouble(vacationDue.ConsumeDayoff11);

                case 12:
                    return Convert.ToDouble(vacationDue.ConsumeDayoff12);

                default:
                    return 0;

            }
        }


        /// <summary>
        /// Returns the day-off discount for the month, which is subtracted in full after proration.
        /// </summary>
        private double GetDiscountDayoffByMonth(int month, VacationDueModel vacationDue)
        {
            switch (month)
            {
                case 1:
                    return Convert.ToDouble(vacationDue.DiscountDayoff01);

                case 2:
                    return Convert.ToDouble(vacationDue.DiscountDayoff02);

                case 3:
                    return Convert.ToDouble(vacationDue.DiscountDayoff03);

                case 4:
                    return Convert.ToDouble(vacationDue.DiscountDayoff04);

                case 5:
                    return Convert.ToDouble(vacationDue.DiscountDayoff05);

                case 6:
                    return Convert.ToDouble(vacationDue.DiscountDayoff06);

                case 7:
                    return Convert.ToDouble(vacationDue.DiscountDayoff07);

                case 8:
                    return Convert.ToDouble(vacationDue.DiscountDayoff08);

                case 9:
                    return Convert.ToDouble(vacationDue.DiscountDayoff09);

                case 10:
                    return Convert.ToDouble(vacationDue.DiscountDayoff10);

                case 11:
                    return Convert.ToDouble(vacationDue.DiscountDayoff11);

                case 12:
                    return Convert.ToDouble(vacationDue.DiscountDayoff12);

                default:
                    return 0;

            }
        }

        /// <summary>
        /// Returns the holiday balance stored for the month. For the holiday kind, a count of
        /// holiday dates is added on top of it instead of a prorated accrual.
        /// </summary>
        public double GetHolidayBalanceByMonth(int month, VacationDueModel vacationDue)
        {


            switch (month)
            {
                case 1:
                    return Convert.ToDouble(vacationDue.HolidayBalance01);

                case 2:
                    return Convert.ToDouble(vacationDue.HolidayBalance02);

                case 3:
                    return Convert.ToDouble(vacationDue.HolidayBalance03);

                case 4:
                    return Convert.ToDouble(vacationDue.HolidayBalance04);

                case 5:
                    return Convert.ToDouble(vacationDue.HolidayBalance05);

                case 6:
                    return Convert.ToDouble(vacationDue.HolidayBalance06);

                case 7:
                    return Convert.ToDouble(vacationDue.HolidayBalance07);

                case 8:
                    return Convert.ToDouble(vacationDue.HolidayBalance08);

                case 9:
                    return Convert.ToDouble(vacationDue.HolidayBalance09);

                case 10:
                    return Convert.ToDouble(vacationDue.HolidayBalance10);

                case 11:
                    return Convert.ToDouble(vacationDue.HolidayBalance11);

                case 12:
                    return Convert.ToDouble(vacationDue.HolidayBalance12);

                default:
                    return 0;

            }
        }

        /// <summary>
        /// Counts the distinct holiday dates from the current period start up to vacationToDate,
        /// with both ends included. The period starts on the configured start day. It starts in
        /// this month when the date's day is on or after that start day; otherwise it
        /// starts in the previous month. With a start day of 20, 25 March and 20 March count
        /// from 20 March, while 10 March counts from 20 February.
        /// </summary>
        private double GetHolidayByMonthByStartAndEndPeriod(DateTime vacationToDate)
        {
            DateTime startDate = new DateTime();
            // The key is read through AppBranchProperties here, while
            // GetDayesCountDependsOnStartPeriod reads the same key straight from ConfigParameter.
            // The start day must exist in the chosen month: with a start day of 31 and a date of
            // 10 March, the start becomes 31 February and DateTime throws
            // ArgumentOutOfRangeException.
            var startMonthDay = Convert.ToInt32(DALTATOWeb.Helper.AppBranchProperties.GetConfigParameter("WFStartPeriodTransaction").ConfigValue);
            // Greater-or-equal is used here, as in GetDayesCountDependsOnStartPeriod, so the two
            // pick the same period start when the day equals the start day.
            if (vacationToDate.Day >= startMonthDay)
                startDate = new DateTime(vacationToDate.Year, vacationToDate.Month, startMonthDay);
            else
            {
                // AddMonths moves a January date back to December of the previous year, so the
                // year changes together with the month.
                var LastMonth = vacationToDate.AddMonths(-1);
                startDate = new DateTime(LastMonth.Year, LastMonth.Month, startMonthDay);
            }
            // Opens on the inherited ConnectionString, unlike GetHolidayByMonth.
            using (IDbConnection db = new SqlConnection(base.ConnectionString))
            {
                // DISTINCT counts a date only once even if HolidaysMap lists it more than once.
                // Using vacationToDate.Date drops the time of day, so a DayDate stored at midnight
                // on the end day is still counted.
                var count = db.Query<double>("SELECT count( distinct(DayDate)) as count from dbo.HolidaysMap where [DayDate]<=@endDate and  [DayDate]>=@fromDate", new { endDate = vacationToDate.Date, fromDate = startDate }).FirstOrDefault();

                return count;
            }
        }

        /// <summary>
        /// Returns the remaining balance for one leave kind. It starts from the stored balance at
        /// the end of currentMonth, or from the year-opening field when currentMonth equals
        /// Constants.Zero. When days is positive it adds a share of the next month. Leave kinds
        /// other than 1, 2, 3 and 8 fall through the switch and give 0, as does a missing
        /// VacationDue row.
        /// </summary>
        public double GetBalanceByVacationDue(int year, int employeeCode, int vacationCollectCode, int currentMonth, int days, DateTime balanceDate)
        {
            // Read once per call. Only the holiday kind uses it, to choose between counting
            // holidays from the period start day or from the first of the month.
            bool displayVacationsBalanceDependsOnStartEndPeriod = Convert.ToBoolean(DALTATOWeb.Helper.AppBranchProperties.GetConfigParameter("Wf_DisplayVacationsBalanceDependsOnStartEndPeriod").ConfigValue);

            // The year comes from the request date, or from the vacation date for the from-date
            // and to-date rules. A vacation in another year therefore reads that year's row.
            var vacationDue = GetVacationDue(employeeCode, year);
            if (vacationDue == null)
                return 0;
            double remBalance = 0;


            switch (vacationCollectCode)
            {
                case 1:
                    if (currentMonth == Constants.Zero)
                        remBalance = Convert.ToDouble(vacationDue.Open_Balanc);
                    else
                    {
                        remBalance = GetAnnualBalanceByMonth(currentMonth, vacationDue);
                    }
                    // The next month's accrual is prorated over a fixed 30 days whatever that
                    // month's length, and that month's consumption and discount are then
                    // subtracted in full. Example: AnnualBalance03 = 10, Annual04 = 2.5, days =
                    // 12, ConsumeAnnual04 = 1 and DiscountAnnual04 = 0 give 10 + 2.5 / 30 * 12 - 1
                    // - 0 = 10. With currentMonth 12, all three next-month reads hit month 13 and
                    // return 0, so the December balance stands.
                    if (days > 0)
                    {
                        double annualByMonth = GetAnnualByMonth(currentMonth + 1, vacationDue);
                        double consumeAnnual = GetConsumeAnnualByMonth(currentMonth + 1, vacationDue);
                        double discountAnnual = GetDiscountAnnualByMonth(currentMonth + 1, vacationDue);
                        double rate = (annualByMonth / 30) * days;
                        remBalance = remBalance + rate - consumeAnnual - discountAnnual;
                    }
                    break;

                case 2:
                    if (currentMonth == Constants.Zero)
                        remBalance = Convert.ToDouble(vacationDue.PYB2);
                    else
                    {
                        remBalance = GetDayoffBalanceByMonth(currentMonth, vacationDue);
                    }
                    // Follows the same scheme as the annual kind, but the divisor is the next
                    // month's day count from CommonFunctions.GetMonthDays instead of 30.
                    if (days > 0)
                    {
                        double monthDayOffCount = GetDayoffByMonth(currentMonth + 1, vacationDue);
                        double dayoffConsume = GetConsumeDayoffByMonth(currentMonth + 1, vacationDue);
                        double dayOffDiscount = GetDiscountDayoffByMonth(currentMonth + 1, vacationDue);
                        double rate = (monthDayOffCount / CommonFunctions.GetMonthDays(currentMonth + 1)) * days;
                        remBalance = remBalance + rate - dayoffConsume - dayOffDiscount;
                    }
                    break;
                case 3:
                    if (currentMonth == Constants.Zero)
                        remBalance = Convert.ToDouble(vacationDue.PYB3);
                    else
                    {
                        remBalance = GetHolidayBalanceByMonth(currentMonth, vacationDue);
                    }

                    // For holidays, no consumption or discount is subtracted: each distinct
                    // holiday date counted up to balanceDate adds one to the balance.
                    if (displayVacationsBalanceDependsOnStartEndPeriod)
                    {
                        // When called through GetEmployeeVacationDueSeperated, only the from-date
                        // and to-date rules make days positive, and those rules also set
                        // balanceDate.
                        if (days > 0)
                        {
                            // Counts from the configured period start day, so the window can reach
                            // back into the previous month.
                            double holidaysCount = GetHolidayByMonthByStartAndEndPeriod(balanceDate);
                            remBalance += holidaysCount;
                        }
                    }
                    else
                    {
                        if (days > 0)
                        {
                            // Counts from the first of balanceDate's month through balanceDate
                            // itself.
                            double holidaysCount = GetHolidayByMonth(balanceDate);
                            remBalance += holidaysCount;
                        }
                    }


                    break;

                case 8:
                    if (currentMonth == Constants.Zero)
                        remBalance = Convert.ToDouble(vacationDue.PYB4);
                    else
                    {
                        remBalance = GetFourthBalanceByMonth(currentMonth, vacationDue);
                    }
                    // The next month's accrual comes from GetFourthBalanceByMonth, the same getter
                    // used for the base balance. It is prorated over 30 days before that month's
                    // consumption and discount are subtracted.
                    if (days > 0)
                    {
                        double fourthByMonth = GetFourthBalanceByMonth(currentMonth + 1, vacationDue);
                        double consumeFourth = GetConsumeFourthByMonth(currentMonth + 1, vacationDue);
                        double discountFourth = GetDiscountFourthByMonth(currentMonth + 1, vacationDue);
                        double rate = (fourthByMonth / 30) * days;
                        remBalance = remBalance + rate - consumeFourth - discountFourth;
                    }
                    break;

            }




            return remBalance;
        }

        /// <summary>
        /// Returns the discount for collect code 8 in the month, or 0 outside 1 to 12.
        /// </summary>
        private double GetDiscountFourthByMonth(int month, VacationDueModel vacationDue)
        {
            switch (month)
            {
                case 1:
                    return Convert.ToDouble(vacationDue.DiscountFourth01);

                case 2:
                    return Convert.ToDouble(vacationDue.DiscountFourth02);

                case 3:
                    return Convert.ToDouble(vacationDue.DiscountFourth03);

                case 4:
                    return Convert.ToDouble(vacationDue.DiscountFourth04);

                case 5:
                    return Convert.ToDouble(vacationDue.DiscountFourth05);

                case 6:
                    return Convert.ToDouble(vacationDue.DiscountFourth06);

                case 7:
                    return Convert.ToDouble(vacationDue.DiscountFourth07);

                case 8:
                    return Convert.ToDouble(vacationDue.DiscountFourth08);

                case 9:
                    return Convert.ToDouble(vacationDue.DiscountFourth09);

                case 10:
                    return Convert.ToDouble(vacationDue.DiscountFourth10);

                case 11:
                    return Convert.ToDouble(vacationDue.DiscountFourth11);

                case 12:
                    return Convert.ToDouble(vacationDue.DiscountFourth12);

                default:
                    return 0;

            }

        }

        /// <summary>
        /// Returns the consumption for collect code 8 in the month, or 0 outside 1 to 12.
        /// </summary>
        private double GetConsumeFourthByMonth(int month, VacationDueModel vacationDue)
        {
            switch (month)
            {
                case 1:
                    return Convert.ToDouble(vacationDue.ConsumeFourth01);

                case 2:
                    return Convert.ToDouble(vacationDue.ConsumeFourth02);

                case 3:
                    return Convert.ToDouble(vacationDue.ConsumeFourth03);

                case 4:
                    return Convert.ToDouble(vacationDue.ConsumeFourth04);

                case 5:
                    return Convert.ToDouble(vacationDue.ConsumeFourth05);

                case 6:
                    return Convert.ToDouble(vacationDue.ConsumeFourth06);

                case 7:
                    return Convert.ToDouble(vacationDue.ConsumeFourth07);

                case 8:
                    return Convert.ToDouble(vacationDue.ConsumeFourth08);

                case 9:
                    return Convert.ToDouble(vacationDue.ConsumeFourth09);

                case 10:
                    return Convert.ToDouble(vacationDue.ConsumeFourth10);

                case 11:
                    return Convert.ToDouble(vacationDue.ConsumeFourth11);

                case 12:
                    return Convert.ToDouble(vacationDue.ConsumeFourth12);

                default:
                    return 0;

            }

        }

        /// <summary>
        /// Returns the balance column for collect code 8 in the month. GetBalanceByVacationDue
        /// reads it both for the base month and as the next month's accrual.
        /// </summary>
        public double GetFourthBalanceByMonth(int month, VacationDueModel vacationDue)
        {



            switch (month)
            {
                case 1:
                    return Convert.ToDouble(vacationDue.FourthBalance01);

                case 2:
                    return Convert.ToDouble(vacationDue.FourthBalance02);

                case 3:
                    return Convert.ToDouble(vacationDue.FourthBalance03);

                case 4:
                    return Convert.ToDouble(vacationDue.FourthBalance04);

                case 5:
                    return Convert.ToDouble(vacationDue.FourthBalance05);

                case 6:
                    return Convert.ToDouble(vacationDue.FourthBalance06);

                case 7:
                    return Convert.ToDouble(vacationDue.FourthBalance07);

                case 8:
                    return Convert.ToDouble(vacationDue.FourthBalance08);

                case 9:
                    return Convert.ToDouble(vacationDue.FourthBalance09);

                case 10:
                    return Convert.ToDouble(vacationDue.FourthBalance10);

                case 11:
                    return Convert.ToDouble(vacationDue.FourthBalance11);

                case 12:
                    return Convert.ToDouble(vacationDue.FourthBalance12);

                default:
                    return 0;

            }
        }

        /// <summary>
        /// Counts distinct holiday dates from the first of vacationToDate's month through
        /// vacationToDate, both included; for example, 14 March counts 1 to 14 March. Unlike
        /// GetHolidayByMonthByStartAndEndPeriod, it opens on the configured connection string
        /// rather than the inherited one.
        /// </summary>
        private double GetHolidayByMonth(DateTime vacationToDate)
        {
            var startDate = new DateTime(vacationToDate.Year, vacationToDate.Month, 1);
            using (IDbConnection db = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
            {
                return db.Query<double>("SELECT count( distinct(DayDate)) as count from dbo.HolidaysMap where [DayDate]<=@endDate and  [DayDate]>=@fromDate", new { endDate = vacationToDate.Date, fromDate = startDate.Date }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns the annual entitlement for the month, the amount GetBalanceByVacationDue
        /// prorates over 30 days, or 0 outside 1 to 12.
        /// </summary>
        public double GetAnnualByMonth(int month, VacationDueModel vacationDue)
        {


            switch (month)
            {
                case 1:
                    return Convert.ToDouble(vacationDue.Annual01);

                case 2:
                    return Convert.ToDouble(vacationDue.Annual02);

                case 3:
                    return Convert.ToDouble(vacationDue.Annual03);

                case 4:
                    return Convert.ToDouble(vacationDue.Annual04);

                case 5:
                    return Convert.ToDouble(vacationDue.Annual05);

                case 6:
                    return Convert.ToDouble(vacationDue.Annual06);

                case 7:
                    return Convert.ToDouble(vacationDue.Annual07);

                case 8:
                    return Convert.ToDouble(vacationDue.Annual08);

                case 9:
                    return Convert.ToDouble(vacationDue.Annual09);

                case 10:
                    return Convert.ToDouble(vacationDue.Annual10);

                case 11:
                    return Convert.ToDouble(vacationDue.Annual11);

                case 12:
                    return Convert.ToDouble(vacationDue.Annual12);

                default:
                    return 0;

            }
        }



        /// <summary>
        /// Counts the days from the current period start through balanceDate, both included, using
        /// the same start-day rule as GetHolidayByMonthByStartAndEndPeriod. Example with start day
        /// 20 in a non-leap year: 25 March starts on 20 March and gives 6 days; 10 March starts on
        /// 20 February and gives 19 days.
        /// </summary>
        private int GetDayesCountDependsOnStartPeriod(DateTime balanceDate)
        {
            int days;

            int startMonthDay = Convert.ToInt32(DapperDataLayer.Query<string>(ConnectionString, "select ConfigValue from  ConfigParameter where ConfigKey ='WFStartPeriodTransaction'", null).FirstOrDefault());
            DateTime startDate = new DateTime();
            if (balanceDate.Day >= startMonthDay)
            {
                startDate = new DateTime(balanceDate.Year, balanceDate.Month, startMonthDay);
            }
            else
            {
                // January steps back to December of the prior year by hand. The start day must
                // exist in the chosen month, or DateTime throws ArgumentOutOfRangeException.
                startDate = balanceDate.Month == 1 ? new DateTime(balanceDate.Year - 1, 12, startMonthDay) : new DateTime(balanceDate.Year, balanceDate.Month - 1, startMonthDay);
            }
            // The start date is never after balanceDate, so days is at least 1 here.
            days = (int)(balanceDate.Date - startDate.Date).TotalDays + 1;

            var vacIgnorePlacementVacationBalance = Convert.ToBoolean(DapperDataLayer.Query<string>(ConnectionString, "select ConfigValue from  ConfigParameter where ConfigKey ='VacIgnorePlacementVacationBalance'", null).FirstOrDefault());

            // With this setting on, any positive count becomes a flat 30, so (accrual / 30) * 30
            // in GetBalanceByVacationDue adds a whole month's accrual for the annual kind and
            // collect code 8. A missing key gives a null string, which Convert.ToBoolean reads as
            // false.
            if (vacIgnorePlacementVacationBalance && days > 0)
                days = 30;

            return days;
        }

        /// <summary>
        /// Turns a period-rule code into the base month, day count, balance date and possibly year
        /// that GetBalanceByVacationDue needs. The codes fall into five groups: closing-month
        /// rules, request-month rules, a configured year-end month, from-date rules and to-date
        /// rules. A code in no group, including 0, leaves every ref value as the caller set it.
        /// </summary>
        private void GetCalcVacationMonthYear(DateTime vacationDateFrom, string vacationDateFromHijri, DateTime vacationDateTo, string vacationDateToHijri, int vacBalanceCalcPeriod, ref int year, ref int month, ref int days, ref DateTime balanceDate, ref int currentMonth)
        {
            bool displayVacationsBalanceDependsOnStartEndPeriod = Convert.ToBoolean(DALTATOWeb.Helper.AppBranchProperties.GetConfigParameter("Wf_DisplayVacationsBalanceDependsOnStartEndPeriod").ConfigValue);

            switch (vacBalanceCalcPeriod)
            {
                // For closing-month rules, the base month is the first open month of the request
                // year and days stays as passed in, so this path adds no proration. A failed
                // GetClosingMonth returns 0, which becomes currentMonth 0.
                case 8:
                case 35:
                case 40:
                case 45:
                case 89:
                    currentMonth = GetClosingMonth(year);
                    break;
                // For request-month rules, the base month is the request month itself.
                case 9:
                case 36:
                case 41:
                case 46:
                    currentMonth = month;
                    break;
                case 10:
                case 37:
                case 42:
                case 47:

                    // A missing key gives FirstOrDefault's 0, so currentMonth becomes 0.
                    int WFMonthOfEndYear = Convert.ToInt32(DapperDataLayer.Query<int>(ConnectionString, "select ConfigValue from  ConfigParameter where ConfigKey ='WFMonthOfEndYear'", null).FirstOrDefault());
                    currentMonth = WFMonthOfEndYear;

                    break;
                case 28:
                case 38:
                case 43:
                case 48:

                    // For from-date rules, year and month are replaced by those of
                    // vacationDateFrom, and the base month is the month before it. Example
                    // (Gregorian): a from-date of 15 April gives currentMonth 3 and days 14, the
                    // days of April before the vacation starts. A from-date on the 1st gives days
                    // 0 and no proration, and a January from-date gives currentMonth 0.
                    CommonFunctions.GetYearMonthFromDate(DALTATOWeb.Helper.AppBranchProperties.IsHijri, vacationDateFrom, vacationDateFromHijri, out year, out month);
                    currentMonth = month - 1;
                    // days is taken in the same calendar as the month; balanceDate is the
                    // Gregorian DateTime.
                    days = (DALTATOWeb.Helper.AppBranchProperties.IsHijri ? Convert.ToInt32(vacationDateFromHijri.Substring(vacationDateFromHijri.LastIndexOf("/", StringComparison.Ordinal) + 1)) : vacationDateFrom.Day) - 1;
                    balanceDate = vacationDateFrom;
                    // The period-start count replaces the day-minus-one count only when the
                    // setting is on and a real date was given. The period-start count includes
                    // balanceDate itself.
                    if (displayVacationsBalanceDependsOnStartEndPeriod && balanceDate != default(DateTime))
                    {
                        days = GetDayesCountDependsOnStartPeriod(balanceDate);
                    }

                    break;

                case 29:
                case 39:
                case 44:
                case 49:

                    // To-date rules work like the from-date rules, but the day count includes the
                    // to-date's own day. Example: a to-date of 20 April gives currentMonth 3 and
                    // days 20, that is 1 to 20 April.
                    CommonFunctions.GetYearMonthFromDate(DALTATOWeb.Helper.AppBranchProperties.IsHijri, vacationDateTo, vacationDateToHijri, out year, out month);
                    currentMonth = month - 1;
                    // The Hijri day is the text after the last '/'. If the string has no '/',
                    // LastIndexOf returns -1 and the whole string is parsed, and non-numeric text
                    // throws FormatException.
                    days = DALTATOWeb.Helper.AppBranchProperties.IsHijri ? Convert.ToInt32(vacationDateToHijri.Substring(vacationDateToHijri.LastIndexOf("/", StringComparison.Ordinal) + 1)) : vacationDateTo.Day;
                    balanceDate = vacationDateTo;
                    if (displayVacationsBalanceDependsOnStartEndPeriod)
                    {
                        if (balanceDate != default(DateTime))
                            days = GetDayesCountDependsOnStartPeriod(balanceDate);
                    }
                    break;
            }

        }

        /// <summary>
        /// Runs the Emp_GetDayOffAndHoliday procedure for one employee and date range and returns
        /// its first int result. When the procedure returns no rows the result is 0, never null.
        /// </summary>
        public int? GetDayOffandHolidayCount(DateTime startDate, DateTime endDate, int employeeCode)
        {
            // In a .NET custom format, '/' is replaced by the current culture's date separator, so
            // the text sent depends on the thread culture.
            var replacementStartDate = startDate.ToString("yyyy/MM/dd");
            var replacementEndDate = endDate.ToString("yyyy/MM/dd");
            var query = "exec  Emp_GetDayOffAndHoliday @StartDate = @StartDate,@EndDate = @EndDate,@employeeCode = @employeeCode";
            // The employee code is sent as a string, so its conversion is left to the procedure's
            // parameter type.
            var parameters = new Dictionary<string, object>
            {
                { "StartDate", replacementStartDate },
                { "EndDate", replacementEndDate },
                { "employeeCode", employeeCode.ToString() }
            };
            return DapperDataLayer.Query<int>(ConnectionString, query.ToString(), parameters).FirstOrDefault();
        }
    }
}
