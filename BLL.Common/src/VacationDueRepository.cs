/*
 * Computes an employee's vacation balance for four kinds of leave: annual, day-off, holiday and a
 * fourth kind handled under collect code 8. The starting point is a month picked from the request
 * and vacation dates. One path reads the employee's VacationDue row for a year through Dapper and
 * uses the switch helpers to pick month-numbered columns. The other path works on a
 * caller-supplied list of VacationsBalances rows, located by fiscal-year period. Both first turn a
 * configured calc-period code into a month, a day count and a balance date via
 * GetCalcVacationMonthYear, then add a prorated share of the following month to the stored
 * month-end balance.
 */
using BLL.Base;
using Dapper;
using DAL.Common;
using Models.Base;
using Models.Common;
using Models.WorkFlow;
using DALTATOWeb.Helper;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
namespace BLL.Common
{
	/// <summary>
	/// Owns one CommonEntities context for its lifetime, so callers dispose the repository to
	/// release it. Each Dapper query opens and closes its own SqlConnection inside a using block
	/// and does not touch the context.
	/// </summary>
	public class VacationDueRepository : BaseRepository, IDisposable
	{
		/// <summary>
		/// Set once Dispose(bool) has run, so a second Dispose call does not dispose the context
		/// again.
		/// </summary>
		private bool disposed;
		/// <summary>
		/// Entity context used only for ConfigParameters lookups. It is created from the same
		/// connection string given to the base class.
		/// </summary>
		private readonly CommonEntities dbContext;
		public VacationDueRepository(string connectionString, Languages language) : base(connectionString, language)
		{
			this.dbContext = new CommonEntities(connectionString);
		}
		/// <summary>
		/// Dispose pattern: the context is released only on the explicit path (disposing true),
		/// while the flag is set on either path.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!this.disposed && disposing)
			{
				this.dbContext.Dispose();
			}
			this.disposed = true;
		}
		public void Dispose()
		{
			this.Dispose(true);
			// Tells the runtime to skip finalization of this instance after an explicit dispose.
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Returns the month after the highest closed period of the year, held at 12 when period 12
		/// is closed. Examples: highest period 5 gives 6, highest 12 gives 12, and no Closing row
		/// for the year (MAX yields NULL) gives 1. Any exception is swallowed and 0 is returned,
		/// which callers that test currentMonth == 0 treat as the opening-balance month.
		/// </summary>
		public int GetClosingMonth(int year)
		{
			try
			{
				int result;
				using (SqlConnection sqlConnection = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
				{
					StringBuilder stringBuilder = new StringBuilder();
					stringBuilder.AppendLine("Select max(period) from Closing where PYear=@year ");
					byte? b = sqlConnection.Query<byte?>(stringBuilder.ToString(), new
					{
						year = year
					}, null, true, null, null).FirstOrDefault<byte?>();
					if (!b.HasValue)
					{
						result = 1;
					}
					else
					{
						// num mirrors b as an int. A stored period of 12 stays 12 rather than
						// becoming 13, and any other value advances by one.
						int? num = (b == null) ? default(int?) : new int?(b.GetValueOrDefault());
						result = ((num.GetValueOrDefault() == 12 && num != null) ? b.GetValueOrDefault() : (b.GetValueOrDefault() + 1));
					}
				}
				return result;
			}
			catch (Exception)
			{
			}
			return 0;
		}
		/// <summary>
		/// Maps months 1 to 12 to the matching AnnualBalanceNN column, and a null column reads as
		/// 0. Any other month returns 0.0, including 0 and the 13 produced when callers ask for
		/// currentMonth + 1 after month 12. The other ByMonth helpers below follow the same shape
		/// for their own column family.
		/// </summary>
		public double GetAnnualBalanceByMonth(int month, VacationDueModel vacationDue)
		{
			switch (month)
			{
			case 1:
				return vacationDue.AnnualBalance01.GetValueOrDefault();
			case 2:
				return vacationDue.AnnualBalance02.GetValueOrDefault();
			case 3:
				return vacationDue.AnnualBalance03.GetValueOrDefault();
			case 4:
				return vacationDue.AnnualBalance04.GetValueOrDefault();
			case 5:
				return vacationDue.AnnualBalance05.GetValueOrDefault();
			case 6:
				return vacationDue.AnnualBalance06.GetValueOrDefault();
			case 7:
				return vacationDue.AnnualBalance07.GetValueOrDefault();
			case 8:
				return vacationDue.AnnualBalance08.GetValueOrDefault();
			case 9:
				return vacationDue.AnnualBalance09.GetValueOrDefault();
			case 10:
				return vacationDue.AnnualBalance10.GetValueOrDefault();
			case 11:
				return vacationDue.AnnualBalance11.GetValueOrDefault();
			case 12:
				return vacationDue.AnnualBalance12.GetValueOrDefault();
			default:
				return 0.0;
			}
		}
		/// <summary>
		/// Monthly accrual column AnnualNN, with the same month mapping and zero defaults. Callers
		/// prorate it over 30 days for the partial month after the starting month-end.
		/// </summary>
		public double GetAnnualByMonth(int month, VacationDueModel vacationDue)
		{
			switch (month)
			{
			case 1:
				return vacationDue.Annual01.GetValueOrDefault();
			case 2:
				return vacationDue.Annual02.GetValueOrDefault();
			case 3:
				return vacationDue.Annual03.GetValueOrDefault();
			case 4:
				return vacationDue.Annual04.GetValueOrDefault();
			case 5:
				return vacationDue.Annual05.GetValueOrDefault();
			case 6:
				return vacationDue.Annual06.GetValueOrDefault();
			case 7:
				return vacationDue.Annual07.GetValueOrDefault();
			case 8:
				return vacationDue.Annual08.GetValueOrDefault();
			case 9:
				return vacationDue.Annual09.GetValueOrDefault();
			case 10:
				return vacationDue.Annual10.GetValueOrDefault();
			case 11:
				return vacationDue.Annual11.GetValueOrDefault();
			case 12:
				return vacationDue.Annual12.GetValueOrDefault();
			default:
				return 0.0;
			}
		}
		/// <summary>
		/// ConsumeAnnualNN for the month, subtracted from the balance in the annual partial-month
		/// step.
		/// </summary>
		private double GetConsumeAnnualByMonth(int month, VacationDueModel vacationDue)
		{
			switch (month)
			{
			case 1:
				return vacationDue.ConsumeAnnual01.GetValueOrDefault();
			case 2:
				return vacationDue.ConsumeAnnual02.GetValueOrDefault();
			case 3:
				return vacationDue.ConsumeAnnual03.GetValueOrDefault();
			case 4:
				return vacationDue.ConsumeAnnual04.GetValueOrDefault();
			case 5:
				return vacationDue.ConsumeAnnual05.GetValueOrDefault();
			case 6:
				return vacationDue.ConsumeAnnual06.GetValueOrDefault();
			case 7:
				return vacationDue.ConsumeAnnual07.GetValueOrDefault();
			case 8:
				return vacationDue.ConsumeAnnual08.GetValueOrDefault();
			case 9:
				return vacationDue.ConsumeAnnual09.GetValueOrDefault();
			case 10:
				return vacationDue.ConsumeAnnual10.GetValueOrDefault();
			case 11:
				return vacationDue.ConsumeAnnual11.GetValueOrDefault();
			case 12:
				return vacationDue.ConsumeAnnual12.GetValueOrDefault();
			default:
				return 0.0;
			}
		}
		/// <summary>
		/// DiscountAnnualNN for the month, also subtracted in the annual partial-month step.
		/// </summary>
		private double GetDiscountAnnualByMonth(int month, VacationDueModel vacationDue)
		{
			switch (month)
			{
			case 1:
				return vacationDue.DiscountAnnual01.GetValueOrDefault();
			case 2:
				return vacationDue.DiscountAnnual02.GetValueOrDefault();
			case 3:
				return vacationDue.DiscountAnnual03.GetValueOrDefault();
			case 4:
				return vacationDue.DiscountAnnual04.GetValueOrDefault();
			case 5:
				return vacationDue.DiscountAnnual05.GetValueOrDefault();
			case 6:
				return vacationDue.DiscountAnnual06.GetValueOrDefault();
			case 7:
				return vacationDue.DiscountAnnual07.GetValueOrDefault();
			case 8:
				return vacationDue.DiscountAnnual08.GetValueOrDefault();
			case 9:
				return vacationDue.DiscountAnnual09.GetValueOrDefault();
			case 10:
				return vacationDue.DiscountAnnual10.GetValueOrDefault();
			case 11:
				return vacationDue.DiscountAnnual11.GetValueOrDefault();
			case 12:
				return vacationDue.DiscountAnnual12.GetValueOrDefault();
			default:
				return 0.0;
			}
		}
		/// <summary>
		/// DayoffNN accrual for the month. The day-off calculations prorate it by
		/// CommonFunctions.GetMonthDays rather than by 30.
		/// </summary>
		private double GetDayoffByMonth(int month, VacationDueModel vacationDue)
		{
			switch (month)
			{
			case 1:
				return vacationDue.Dayoff01.GetValueOrDefault();
			case 2:
				return vacationDue.Dayoff02.GetValueOrDefault();
			case 3:
				return vacationDue.Dayoff03.GetValueOrDefault();
			case 4:
				return vacationDue.Dayoff04.GetValueOrDefault();
			case 5:
				return vacationDue.Dayoff05.GetValueOrDefault();
			case 6:
				return vacationDue.Dayoff06.GetValueOrDefault();
			case 7:
				return vacationDue.Dayoff07.GetValueOrDefault();
			case 8:
				return vacationDue.Dayoff08.GetValueOrDefault();
			case 9:
				return vacationDue.Dayoff09.GetValueOrDefault();
			case 10:
				return vacationDue.Dayoff10.GetValueOrDefault();
			case 11:
				return vacationDue.Dayoff11.GetValueOrDefault();
			case 12:
				return vacationDue.Dayoff12.GetValueOrDefault();
			default:
				return 0.0;
			}
		}
		/// <summary>
		/// ConsumeDayoffNN for the month, subtracted in the day-off partial-month step.
		/// </summary>
		private double GetConsumeDayoffByMonth(int month, VacationDueModel vacationDue)
		{
			switch (month)
			{
			case 1:
				return vacationDue.ConsumeDayoff01.GetValueOrDefault();
			case 2:
				return vacationDue.ConsumeDayoff02.GetValueOrDefault();
			case 3:
				return vacationDue.ConsumeDayoff03.GetValueOrDefault();
			case 4:
				return vacationDue.ConsumeDayoff04.GetValueOrDefault();
			case 5:
				return vacationDue.ConsumeDayoff05.GetValueOrDefault();
			case 6:
				return vacationDue.ConsumeDayoff06.GetValueOrDefault();
			case 7:
				return vacationDue.ConsumeDayoff07.GetValueOrDefault();
			case 8:
				return vacationDue.ConsumeDayoff08.GetValueOrDefault();
			case 9:
				return vacationDue.ConsumeDayoff09.GetValueOrDefault();
			case 10:
				return vacationDue.ConsumeDayoff10.GetValueOrDefault();
			case 11:
				return vacationDue.ConsumeDayoff11.GetValueOrDefault();
			case 12:
				return vacationDue.ConsumeDayoff12.GetValueOrDefault();
			default:
				return 0.0;
			}
		}
		/// <summary>
		/// DiscountDayoffNN for the month, subtracted in the day-off partial-month step.
		/// </summary>
		private double GetDiscountDayoffByMonth(int month, VacationDueModel vacationDue)
		{
			switch (month)
			{
			case 1:
				return vacationDue.DiscountDayoff01.GetValueOrDefault();
			case 2:
				return vacationDue.DiscountDayoff02.GetValueOrDefault();
			case 3:
				return vacationDue.DiscountDayoff03.GetValueOrDefault();
			case 4:
				return vacationDue.DiscountDayoff04.GetValueOrDefault();
			case 5:
				return vacationDue.DiscountDayoff05.GetValueOrDefault();
			case 6:
				return vacationDue.DiscountDayoff06.GetValueOrDefault();
			case 7:
				return vacationDue.DiscountDayoff07.GetValueOrDefault();
			case 8:
				return vacationDue.DiscountDayoff08.GetValueOrDefault();
			case 9:
				return vacationDue.DiscountDayoff09.GetValueOrDefault();
			case 10:
				return vacationDue.DiscountDayoff10.GetValueOrDefault();
			case 11:
				return vacationDue.DiscountDayoff11.GetValueOrDefault();
			case 12:
				return vacationDue.DiscountDayoff12.GetValueOrDefault();
			default:
				return 0.0;
			}
		}
		/// <summary>
		/// Counts distinct HolidaysMap dates from the first of vacationToDate's month through
		/// vacationToDate, both ends inclusive; for example, a date on the 20th counts holidays on
		/// days 1 to 20. The count is added whole to the holiday balance and is not prorated.
		/// </summary>
		private double GetHolidayByMonth(DateTime vacationToDate)
		{
			DateTime d = new DateTime(vacationToDate.Year, vacationToDate.Month, 1);
			double result;
			using (SqlConnection sqlConnection = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
			{
				result = sqlConnection.Query<double>("SELECT count( distinct(DayDate)) as count from dbo.HolidaysMap where [DayDate]<=@endDate and  [DayDate]>=@fromDate", new
				{
					fromDate = d.Date,
					endDate = vacationToDate.Date
				}, null, true, null, null).FirstOrDefault<double>();
			}
			return result;
		}
		/// <summary>
		/// Holiday count whose window opens on the configured WFStartPeriodTransaction day and ends
		/// on vacationToDate. With start day 25, a date on the 10th counts from the 25th of the
		/// previous month, while a date on the 27th counts from the 25th of the same month.
		/// </summary>
		private double GetHolidayByMonthByStartAndEndPeriod(DateTime vacationToDate)
		{
			DateTime dateTime = default(DateTime);
			// The configured start day must exist in the chosen month, or the DateTime constructor
			// will reject it.
			int num = Convert.ToInt32(AppBranchProperties.GetConfigParameter("WFStartPeriodTransaction").ConfigValue);
			// The current month is used when the day is on or after the start day, as in
			// GetDayesCountDependsOnStartPeriod, so the two pick the same period start.
			if (vacationToDate.Day >= num)
			{
				dateTime = new DateTime(vacationToDate.Year, vacationToDate.Month, num);
			}
			else
			{
				// Stepping back with AddMonths keeps the year correct in January, where the window
				// opens in December of the previous year.
				DateTime dateTime2 = vacationToDate.AddMonths(-1);
				dateTime = new DateTime(dateTime2.Year, dateTime2.Month, num);
			}
			double result;
			// This query connects with the base class ConnectionString, whereas GetHolidayByMonth
			// reads its connection string from configuration.
			using (SqlConnection sqlConnection = new SqlConnection(this.ConnectionString))
			{
				result = sqlConnection.Query<double>("SELECT count( distinct(DayDate)) as count from dbo.HolidaysMap where [DayDate]<=@endDate and  [DayDate]>=@fromDate", new
				{
					fromDate = dateTime,
					endDate = vacationToDate.Date
				}, null, true, null, null).FirstOrDefault<double>();
			}
			return result;
		}
		/// <summary>
		/// ConsumeFourthNN for the month, subtracted in the fourth-kind partial-month step.
		/// </summary>
		private double GetConsumeFourthByMonth(int month, VacationDueModel vacationDue)
		{
			switch (month)
			{
			case 1:
				return vacationDue.ConsumeFourth01.GetValueOrDefault();
			case 2:
				return vacationDue.ConsumeFourth02.GetValueOrDefault();
			case 3:
				return vacationDue.ConsumeFourth03.GetValueOrDefault();
			case 4:
				return vacationDue.ConsumeFourth04.GetValueOrDefault();
			case 5:
				return vacationDue.ConsumeFourth05.GetValueOrDefault();
			case 6:
				return vacationDue.ConsumeFourth06.GetValueOrDefault();
			case 7:
				return vacationDue.ConsumeFourth07.GetValueOrDefault();
			case 8:
				return vacationDue.ConsumeFourth08.GetValueOrDefault();
			case 9:
				return vacationDue.ConsumeFourth09.GetValueOrDefault();
			case 10:
				return vacationDue.ConsumeFourth10.GetValueOrDefault();
			case 11:
				return vacationDue.ConsumeFourth11.GetValueOrDefault();
			case 12:
				return vacationDue.ConsumeFourth12.GetValueOrDefault();
			default:
				return 0.0;
			}
		}
		/// <summary>
		/// DiscountFourthNN for the month, subtracted in the fourth-kind partial-month step.
		/// </summary>
		private double GetDiscountFourthByMonth(int month, VacationDueModel vacationDue)
		{
			switch (month)
			{
			case 1:
				return vacationDue.DiscountFourth01.GetValueOrDefault();
			case 2:
				return vacationDue.DiscountFourth02.GetValueOrDefault();
			case 3:
				return vacationDue.DiscountFourth03.GetValueOrDefault();
			case 4:
				return vacationDue.DiscountFourth04.GetValueOrDefault();
			case 5:
				return vacationDue.DiscountFourth05.GetValueOrDefault();
			case 6:
				return vacationDue.DiscountFourth06.GetValueOrDefault();
			case 7:
				return vacationDue.DiscountFourth07.GetValueOrDefault();
			case 8:
				return vacationDue.DiscountFourth08.GetValueOrDefault();
			case 9:
				return vacationDue.DiscountFourth09.GetValueOrDefault();
			case 10:
				return vacationDue.DiscountFourth10.GetValueOrDefault();
			case 11:
				return vacationDue.DiscountFourth11.GetValueOrDefault();
			case 12:
				return vacationDue.DiscountFourth12.GetValueOrDefault();
			default:
				return 0.0;
			}
		}
		/// <summary>
		/// DayoffBalanceNN, the stored day-off balance at the close of the month. It is read both
		/// by the date-driven calculation and by the profile lookup.
		/// </summary>
		public double GetDayoffBalanceByMonth(int month, VacationDueModel vacationDue)
		{
			switch (month)
			{
			case 1:
				return vacationDue.DayoffBalance01.GetValueOrDefault();
			case 2:
				return vacationDue.DayoffBalance02.GetValueOrDefault();
			case 3:
				return vacationDue.DayoffBalance03.GetValueOrDefault();
			case 4:
				return vacationDue.DayoffBalance04.GetValueOrDefault();
			case 5:
				return vacationDue.DayoffBalance05.GetValueOrDefault();
			case 6:
				return vacationDue.DayoffBalance06.GetValueOrDefault();
			case 7:
				return vacationDue.DayoffBalance07.GetValueOrDefault();
			case 8:
				return vacationDue.DayoffBalance08.GetValueOrDefault();
			case 9:
				return vacationDue.DayoffBalance09.GetValueOrDefault();
			case 10:
				return vacationDue.DayoffBalance10.GetValueOrDefault();
			case 11:
				return vacationDue.DayoffBalance11.GetValueOrDefault();
			case 12:
				return vacationDue.DayoffBalance12.GetValueOrDefault();
			default:
				return 0.0;
			}
		}
		/// <summary>
		/// HolidayBalanceNN, the stored holiday balance at the close of the month. Holiday counts
		/// from HolidaysMap are added on top of it.
		/// </summary>
		public double GetHolidayBalanceByMonth(int month, VacationDueModel vacationDue)
		{
			switch (month)
			{
			case 1:
				return vacationDue.HolidayBalance01.GetValueOrDefault();
			case 2:
				return vacationDue.HolidayBalance02.GetValueOrDefault();
			case 3:
				return vacationDue.HolidayBalance03.GetValueOrDefault();
			case 4:
				return vacationDue.HolidayBalance04.GetValueOrDefault();
			case 5:
				return vacationDue.HolidayBalance05.GetValueOrDefault();
			case 6:
				return vacationDue.HolidayBalance06.GetValueOrDefault();
			case 7:
				return vacationDue.HolidayBalance07.GetValueOrDefault();
			case 8:
				return vacationDue.HolidayBalance08.GetValueOrDefault();
			case 9:
				return vacationDue.HolidayBalance09.GetValueOrDefault();
			case 10:
				return vacationDue.HolidayBalance10.GetValueOrDefault();
			case 11:
				return vacationDue.HolidayBalance11.GetValueOrDefault();
			case 12:
				return vacationDue.HolidayBalance12.GetValueOrDefault();
			default:
				return 0.0;
			}
		}
		/// <summary>
		/// FourthBalanceNN for the month. GetBalanceByVacationDue reads it as the month-end balance
		/// and, for currentMonth + 1, as the amount prorated over the partial month.
		/// </summary>
		public double GetFourthBalanceByMonth(int month, VacationDueModel vacationDue)
		{
			switch (month)
			{
			case 1:
				return vacationDue.FourthBalance01.GetValueOrDefault();
			case 2:
				return vacationDue.FourthBalance02.GetValueOrDefault();
			case 3:
				return vacationDue.FourthBalance03.GetValueOrDefault();
			case 4:
				return vacationDue.FourthBalance04.GetValueOrDefault();
			case 5:
				return vacationDue.FourthBalance05.GetValueOrDefault();
			case 6:
				return vacationDue.FourthBalance06.GetValueOrDefault();
			case 7:
				return vacationDue.FourthBalance07.GetValueOrDefault();
			case 8:
				return vacationDue.FourthBalance08.GetValueOrDefault();
			case 9:
				return vacationDue.FourthBalance09.GetValueOrDefault();
			case 10:
				return vacationDue.FourthBalance10.GetValueOrDefault();
			case 11:
				return vacationDue.FourthBalance11.GetValueOrDefault();
			case 12:
				return vacationDue.FourthBalance12.GetValueOrDefault();
			default:
				return 0.0;
			}
		}
		/// <summary>
		/// Balance of one vacation kind as of the vacation dates. The request date gives the
		/// starting year and month. GetCalcVacationMonthYear may replace them and yields the
		/// month-end to start from plus the extra days. GetBalanceByVacationDue turns that into a
		/// number using the VacationDue row of the resulting year.
		/// </summary>
		public double GetEmployeeVacationDueSeperated(int employeeCode, DateTime requestDate, string requestDateHijri, int vacationCollectCode, DateTime vacationDateFrom, string vacationDateFromHijri, DateTime vacationDateTo, string vacationDateToHijri)
		{
			int num = 0;
			DateTime balanceDate = default(DateTime);
			int currentMonth = 1;
			int year;
			int month;
			// AppBranchProperties.IsHijri chooses whether the Gregorian date or the Hijri string
			// supplies the year and month.
			CommonFunctions.GetYearMonthFromDate(AppBranchProperties.IsHijri, requestDate, requestDateHijri, out year, out month);
			this.GetCalcVacationMonthYear(vacationDateFrom, vacationDateFromHijri, vacationDateTo, vacationDateToHijri, this.GetcBalanceCalcPeriod(vacationCollectCode), ref year, ref month, ref num, ref balanceDate, ref currentMonth);
			// year may have been replaced by the vacation date's year, so the VacationDue row read
			// is the one for that year.
			return this.GetBalanceByVacationDue(year, employeeCode, vacationCollectCode, currentMonth, num, balanceDate);
		}
		/// <summary>
		/// Translates a calc-period code into currentMonth, whose closing balance is the start, and
		/// days, the count of following-month days to prorate. Codes 8/35/40/45 and 89 take
		/// GetClosingMonth. Codes 9/36/41/46 take the request month, and 10/37/42/47 the
		/// WFMonthOfEndYear setting. Codes 29/39/44/49 and 28/38/43/48 derive everything from the
		/// vacation end or start date. Any other code, including the 0 given for unknown collect
		/// codes, leaves every ref value as passed.
		/// </summary>
		private void GetCalcVacationMonthYear(DateTime vacationDateFrom, string vacationDateFromHijri, DateTime vacationDateTo, string vacationDateToHijri, int vacBalanceCalcPeriod, ref int year, ref int month, ref int days, ref DateTime balanceDate, ref int currentMonth)
		{
			// When this setting is true, the date-based branches replace the day-of-month count
			// with the number of days since the configured period start.
			bool flag = Convert.ToBoolean(AppBranchProperties.GetConfigParameter("Wf_DisplayVacationsBalanceDependsOnStartEndPeriod").ConfigValue);
			switch (vacBalanceCalcPeriod)
			{
			case 8:
			case 35:
			case 40:
			case 45:
				// year here is the request year, or whatever an earlier call left in it. days and
				// balanceDate are not touched by this branch.
				currentMonth = this.GetClosingMonth(year);
				return;
			case 29:
			case 39:
			case 44:
			case 49:
				// Year and month are overwritten with the vacation end date's. The balance then
				// starts from the previous month's close, and the end month's days are prorated on
				// top. Example: an end date on the 20th of month 5 gives currentMonth 4 and days
				// 20, while an end date in month 1 gives currentMonth 0, the opening-balance case.
				CommonFunctions.GetYearMonthFromDate(AppBranchProperties.IsHijri, vacationDateTo, vacationDateToHijri, out year, out month);
				currentMonth = month - 1;
				// For Hijri dates the day is the integer after the last '/' in the string, for
				// example a string ending in "/14" gives 14. Otherwise it is the Gregorian day of
				// the month.
				days = AppBranchProperties.IsHijri ? Convert.ToInt32(vacationDateToHijri.Substring(vacationDateToHijri.LastIndexOf("/", StringComparison.Ordinal) + 1)) : vacationDateTo.Day;
				balanceDate = vacationDateTo;
				// balanceDate was just set, so this test fails only when the vacation date itself
				// is default(DateTime).
				if (flag && balanceDate != default(DateTime))
				{
					days = this.GetDayesCountDependsOnStartPeriod(balanceDate);
					return;
				}
				break;
			case 9:
			case 36:
			case 41:
			case 46:
				currentMonth = month;
				return;
			case 10:
			case 37:
			case 42:
			case 47:
			{
				// The WFMonthOfEndYear row must exist for this lookup, and its value becomes
				// currentMonth directly.
				int num = Convert.ToInt32((from x in this.dbContext.ConfigParameters
				where x.ConfigKey == "WFMonthOfEndYear"
				select x).SingleOrDefault<ConfigParameter>().ConfigValue);
				currentMonth = num;
				return;
			}
			case 28:
			case 38:
			case 43:
			case 48:
				// Same as the end-date branch but for the vacation start, and it counts only the
				// days before it. A start on the 1st gives days 0, so no partial month is added. A
				// start on the 15th of month 3 gives currentMonth 2 and days 14.
				CommonFunctions.GetYearMonthFromDate(AppBranchProperties.IsHijri, vacationDateFrom, vacationDateFromHijri, out year, out month);
				currentMonth = month - 1;
				days = (AppBranchProperties.IsHijri ? Convert.ToInt32(vacationDateFromHijri.Substring(vacationDateFromHijri.LastIndexOf("/", StringComparison.Ordinal) + 1)) : vacationDateFrom.Day) - 1;
				balanceDate = vacationDateFrom;
				if (flag && balanceDate != default(DateTime))
				{
					days = this.GetDayesCountDependsOnStartPeriod(balanceDate);
					return;
				}
				break;
			default:
				// 89 is handled like the closing-month codes, and every other unmatched code falls
				// through with no change.
				if (vacBalanceCalcPeriod == 89)
				{
					currentMonth = this.GetClosingMonth(year);
				}
				break;
			}
		}
		/// <summary>
		/// Maps collect codes 1, 2, 3 and 8 to their own calc-period settings and returns 0 for any
		/// other code. Single throws unless exactly one row has the key, so each setting must be
		/// present once.
		/// </summary>
		private int GetcBalanceCalcPeriod(int vacationCollectCode)
		{
			int result = 0;
			switch (vacationCollectCode)
			{
			case 1:
				result = Convert.ToInt32((from p in this.dbContext.ConfigParameters
				where p.ConfigKey == "VacBalanceCalcPeriod"
				select p).Single<ConfigParameter>().ConfigValue);
				break;
			case 2:
				result = Convert.ToInt32((from p in this.dbContext.ConfigParameters
				where p.ConfigKey == "VacDayoffBalanceCalcPeriod"
				select p).Single<ConfigParameter>().ConfigValue);
				break;
			case 3:
				result = Convert.ToInt32((from p in this.dbContext.ConfigParameters
				where p.ConfigKey == "VacHolidayBalanceCalcPeriod"
				select p).Single<ConfigParameter>().ConfigValue);
				break;
			case 8:
				result = Convert.ToInt32((from p in this.dbContext.ConfigParameters
				where p.ConfigKey == "VacOtherBalanceCalcPeriod"
				select p).Single<ConfigParameter>().ConfigValue);
				break;
			}
			return result;
		}
		/// <summary>
		/// Starts from the stored balance at the close of currentMonth, or the year's opening
		/// column when currentMonth is 0. When days &gt; 0 it adds the next month's accrual
		/// prorated by days, then subtracts that month's consumed and discounted amounts. Annual
		/// example: AnnualBalance04 10, Annual05 2.5, days 12, consume 1 and discount 0 give 10 +
		/// 2.5/30*12 - 1 = 10. A missing VacationDue row, or a collect code other than 1, 2, 3 or
		/// 8, gives 0.
		/// </summary>
		public double GetBalanceByVacationDue(int year, int employeeCode, int vacationCollectCode, int currentMonth, int days, DateTime balanceDate)
		{
			bool flag = Convert.ToBoolean(AppBranchProperties.GetConfigParameter("Wf_DisplayVacationsBalanceDependsOnStartEndPeriod").ConfigValue);
			VacationDueModel vacationDue = this.GetVacationDue(employeeCode, year);
			if (vacationDue == null)
			{
				return 0.0;
			}
			double num = 0.0;
			switch (vacationCollectCode)
			{
			case 1:
				num = ((currentMonth == 0) ? vacationDue.Open_Balanc.GetValueOrDefault() : this.GetAnnualBalanceByMonth(currentMonth, vacationDue));
				if (days > 0)
				{
					double value = this.GetAnnualByMonth(currentMonth + 1, vacationDue);
					double consumeAnnualByMonth = this.GetConsumeAnnualByMonth(currentMonth + 1, vacationDue);
					double discountAnnualByMonth = this.GetDiscountAnnualByMonth(currentMonth + 1, vacationDue);
					double num2 = value / 30.0 * days;
					num = num + num2 - consumeAnnualByMonth - discountAnnualByMonth;
				}
				break;
			case 2:
				num = ((currentMonth == 0) ? vacationDue.PYB2.GetValueOrDefault() : this.GetDayoffBalanceByMonth(currentMonth, vacationDue));
				if (days > 0)
				{
					double value2 = this.GetDayoffByMonth(currentMonth + 1, vacationDue);
					double consumeDayoffByMonth = this.GetConsumeDayoffByMonth(currentMonth + 1, vacationDue);
					double discountDayoffByMonth = this.GetDiscountDayoffByMonth(currentMonth + 1, vacationDue);
					// The day-off accrual is divided by the next month's length from
					// CommonFunctions.GetMonthDays instead of 30.
					double num3 = value2 / CommonFunctions.GetMonthDays(currentMonth + 1) * days;
					num = num + num3 - consumeDayoffByMonth - discountDayoffByMonth;
				}
				break;
			case 3:
				// Holidays are not prorated. The count of holiday dates in the window ending at
				// balanceDate is added, and the start/end-period setting chooses which window.
				num = ((currentMonth == 0) ? vacationDue.PYB3.GetValueOrDefault() : this.GetHolidayBalanceByMonth(currentMonth, vacationDue));
				if (flag)
				{
					if (days > 0)
					{
						num += this.GetHolidayByMonthByStartAndEndPeriod(balanceDate);
					}
				}
				else if (days > 0)
				{
					num += this.GetHolidayByMonth(balanceDate);
				}
				break;
			case 8:
				// The fourth kind prorates the next month's FourthBalance value over 30 days, then
				// subtracts that month's consumed and discounted amounts.
				num = ((currentMonth == 0) ? vacationDue.PYB4.GetValueOrDefault() : this.GetFourthBalanceByMonth(currentMonth, vacationDue));
				if (days > 0)
				{
					double value3 = this.GetFourthBalanceByMonth(currentMonth + 1, vacationDue);
					double consumeFourthByMonth = this.GetConsumeFourthByMonth(currentMonth + 1, vacationDue);
					double discountFourthByMonth = this.GetDiscountFourthByMonth(currentMonth + 1, vacationDue);
					double num4 = value3 / 30.0 * days;
					num = num + num4 - consumeFourthByMonth - discountFourthByMonth;
				}
				break;
			}
			return num;
		}
		/// <summary>
		/// Counts days from the most recent configured period start (the WFStartPeriodTransaction
		/// day) through balanceDate, inclusive. Example: start day 25, a balance date on the 10th
		/// and a previous month of 30 days open the period on the 25th of that month. The
		/// difference is 15 days, so 16 is returned. A date on the start day itself returns 1.
		/// </summary>
		private int GetDayesCountDependsOnStartPeriod(DateTime balanceDate)
		{
			int num = Convert.ToInt32((from p in this.dbContext.ConfigParameters
			where p.ConfigKey == "WFStartPeriodTransaction"
			select p).Single<ConfigParameter>().ConfigValue);
			DateTime dateTime = default(DateTime);
			if (balanceDate.Day >= num)
			{
				dateTime = new DateTime(balanceDate.Year, balanceDate.Month, num);
			}
			else
			{
				// A January date rolls back to December of the previous year.
				dateTime = ((balanceDate.Month == 1) ? new DateTime(balanceDate.Year - 1, 12, num) : new DateTime(balanceDate.Year, balanceDate.Month - 1, num));
			}
			int num2 = (int)(balanceDate.Date - dateTime.Date).TotalDays + 1;
			// When VacIgnorePlacementVacationBalance is true, any positive count becomes a full 30
			// days, so the proration adds the whole monthly accrual.
			if (Convert.ToBoolean((from p in this.dbContext.ConfigParameters
			where p.ConfigKey == "VacIgnorePlacementVacationBalance"
			select p).Single<ConfigParameter>().ConfigValue) && num2 > 0)
			{
				return num2 = 30;
			}
			return num2;
		}
		/// <summary>
		/// Returns a stored month-end balance with no proration. The month comes from the
		/// BalanceCalcPeriod setting: 54 uses the server's current month, 104 the closing month of
		/// the request year, 55 the WFMonthOfEndYear setting, and 62 the contract end month. A null
		/// contract month reads as 0, which every getter maps to 0.0, and any other setting keeps
		/// month 1. vacationType 1 to 4 selects annual, day-off, holiday or fourth, and other types
		/// return 0.
		/// </summary>
		public double GetEmployeeVacationDueProfile(int employeeCode, DateTime requestDate, string requestDateHijri, int vacationType, int? endContractMonth)
		{
			int year;
			int num;
			CommonFunctions.GetYearMonthFromDate(AppBranchProperties.IsHijri, requestDate, requestDateHijri, out year, out num);
			int num2 = 1;
			int num3 = Convert.ToInt32((from x in this.dbContext.ConfigParameters
			where x.ConfigKey == "BalanceCalcPeriod"
			select x).SingleOrDefault<ConfigParameter>().ConfigValue);
			switch (num3)
			{
			case 54:
				// DateTime.Now is the server clock, independent of requestDate.
				num2 = DateTime.Now.Month;
				break;
			case 104:
				num2 = this.GetClosingMonth(year);
				break;
			case 55:
			{
				int num4 = Convert.ToInt32((from x in this.dbContext.ConfigParameters
				where x.ConfigKey == "WFMonthOfEndYear"
				select x).SingleOrDefault<ConfigParameter>().ConfigValue);
				num2 = num4;
				break;
			}
			case 62:
				num2 = endContractMonth.GetValueOrDefault();
				break;
			}
			double num5 = 0.0;
			VacationDueModel vacationDue = this.GetVacationDue(employeeCode, year);
			if (vacationDue == null)
			{
				return 0.0;
			}
			switch (vacationType)
			{
			case 1:
				num5 = this.GetAnnualBalanceByMonth(num2, vacationDue);
				break;
			case 2:
				num5 = this.GetDayoffBalanceByMonth(num2, vacationDue);
				break;
			case 3:
				num5 = this.GetHolidayBalanceByMonth(num2, vacationDue);
				break;
			case 4:
				num5 = this.GetFourthBalanceByMonth(num2, vacationDue);
				break;
			}
			return num5;
		}
		/// <summary>
		/// Reads the VacationDue row for the employee and year, returning null when none exists but
		/// a new empty model when the query throws. On failure, callers therefore pass their null
		/// check and compute from all-null columns, which read as 0.
		/// </summary>
		public VacationDueModel GetVacationDue(int employeeCode, int pYear)
		{
			VacationDueModel result;
			try
			{
				using (SqlConnection sqlConnection = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
				{
					StringBuilder stringBuilder = new StringBuilder();
					stringBuilder.AppendLine(" SELECT * From VacationDue");
					stringBuilder.AppendLine("WHERE EmployeeCode=@EmployeeCode and PYear=@PYear");
					result = sqlConnection.Query<VacationDueModel>(stringBuilder.ToString(), new
					{
						EmployeeCode = employeeCode,
						PYear = pYear
					}, null, true, null, null).FirstOrDefault<VacationDueModel>();
					sqlConnection.Close();
				}
			}
			catch (Exception)
			{
				result = new VacationDueModel();
			}
			return result;
		}
		/// <summary>
		/// Finds a VacationsBalances row for a month picked by monthType: 1 is the server's current
		/// month, 2 the fiscal year's last month and 3 the contract end month. A null contract
		/// month becomes 0, which selects the period-1 row of the request year. Any other type uses
		/// month 1.
		/// </summary>
		public VacationsBalancesModel GetEmployeeVacationBalanceProfile(System.Collections.Generic.List<VacationsBalancesModel> vacationsBalances, DateTime requestDate, string requestDateHijri, int? endContractMonth, int monthType, int monthOfEndYear)
		{
			int PYear;
			int num;
			CommonFunctions.GetYearMonthFromDate(AppBranchProperties.IsHijri, requestDate, requestDateHijri, out PYear, out num);
			int currentMonth = 1;
			switch (monthType)
			{
			case 1:
				currentMonth = DateTime.Now.Month;
				break;
			case 2:
				currentMonth = monthOfEndYear;
				break;
			case 3:
				currentMonth = endContractMonth.GetValueOrDefault();
				break;
			}
			return this.GetEmpVacationsBalance(vacationsBalances, monthOfEndYear, PYear, currentMonth);
		}
		/// <summary>
		/// Loads every VacationsBalances row for the employee across all years. An empty list is
		/// returned both when none exist and when the query fails. This list feeds the in-memory
		/// lookups below.
		/// </summary>
		public System.Collections.Generic.List<VacationsBalancesModel> GetEmployeeVacationBalances(int employeeCode)
		{
			System.Collections.Generic.List<VacationsBalancesModel> result;
			try
			{
				using (SqlConnection sqlConnection = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
				{
					StringBuilder stringBuilder = new StringBuilder();
					stringBuilder.AppendLine(" SELECT * From VacationsBalances");
					stringBuilder.AppendLine("WHERE EmployeeCode=@EmployeeCode");
					result = sqlConnection.Query<VacationsBalancesModel>(stringBuilder.ToString(), new
					{
						EmployeeCode = employeeCode
					}, null, true, null, null).ToList<VacationsBalancesModel>();
					sqlConnection.Close();
				}
			}
			catch (Exception)
			{
				result = new System.Collections.Generic.List<VacationsBalancesModel>();
			}
			return result;
		}
		public double GetEmployeeVacationBalance(System.Collections.Generic.List<VacationsBalancesModel> vacationsBalances, DateTime requestDate, string requestDateHijri, int vacationCollectCode, DateTime vacationDateFrom, string vacationDateFromHijri, DateTime vacationDateTo, string vacationDateToHijri, int monthOfEndYear)
		{
			int vacBalanceCalcPeriod = this.GetcBalanceCalcPeriod(vacationCollectCode);
			int year;
			int month;
			CommonFunctions.GetYearMonthFromDate(AppBranchProperties.IsHijri, requestDate, requestDateHijri, out year, out month);
			int num = 0;
			DateTime balanceDate = default(DateTime);
			int currentMonth = 1;
			this.GetCalcVacationMonthYear(vacationDateFrom, vacationDateFromHijri, vacationDateTo, vacationDateToHijri, vacBalanceCalcPeriod, ref year, ref month, ref num, ref balanceDate, ref currentMonth);
			VacationsBalancesModel empVacationsBalance = this.GetEmpVacationsBalance(vacationsBalances, monthOfEndYear, year, currentMonth);
			if (empVacationsBalance == null)
			{
				return 0.0;
			}
			double num2 = 0.0;
			switch (vacationCollectCode)
			{
			case 1:
				num2 = ((currentMonth == 0) ? empVacationsBalance.PAnnual.GetValueOrDefault() : empVacationsBalance.TAnnual.GetValueOrDefault());
				if (num > 0)
				{
					num2 += empVacationsBalance.DueAnnual.GetValueOrDefault() / 30.0 * num;
				}
				return Math.Round(num2, 3);
			case 2:
				num2 = ((currentMonth == 0) ? empVacationsBalance.PDayOff.GetValueOrDefault() : empVacationsBalance.TDayOff.GetValueOrDefault());
				if (num > 0)
				{
					num2 += empVacationsBalance.DueDayOff.GetValueOrDefault() / 30.0 * num;
				}
				return Math.Round(num2, 3);
			case 3:
				num2 = ((currentMonth == 0) ? empVacationsBalance.PHolidays.GetValueOrDefault() : empVacationsBalance.THolidays.GetValueOrDefault());
				if (num > 0)
				{
					num2 += empVacationsBalance.DueHolidays.GetValueOrDefault() / 30.0 * num;
				}
				return Math.Round(num2, 3);
			case 8:
				num2 = ((currentMonth == 0) ? empVacationsBalance.POther.GetValueOrDefault() : empVacationsBalance.TOther.GetValueOrDefault());
				if (num > 0)
				{
					num2 += empVacationsBalance.DueOther.GetValueOrDefault() / 30.0 * num;
				}
				return Math.Round(num2, 3);
			default:
				return 0.0;
			}
		}
		/// <summary>
		/// Locates the row for currentMonth within the fiscal year whose last month is
		/// monthOfEndYear. Month 0 picks the period-1 row of year, and a calendar fiscal year (end
		/// month 12) matches period and year directly. A month before the start month belongs to
		/// the fiscal year's second calendar year, where the server's current month decides between
		/// year + 1 and year. A month at or after the start month is looked up in year.
		/// </summary>
		private VacationsBalancesModel GetEmpVacationsBalance(System.Collections.Generic.List<VacationsBalancesModel> vacationsBalances, int monthOfEndYear, int year, int currentMonth)
		{
			if (currentMonth == 0)
			{
				return (from p in vacationsBalances
				where p.PYear == year && p.Period == 1
				select p).FirstOrDefault<VacationsBalancesModel>();
			}
			int monthOfBeginYear = monthOfEndYear + 1;
			monthOfBeginYear = ((monthOfBeginYear == 13) ? 1 : monthOfBeginYear);
			if (monthOfBeginYear == 1)
			{
				return (from p in vacationsBalances
				where p.PYear == year && p.Period == (int?)currentMonth
				select p).FirstOrDefault<VacationsBalancesModel>();
			}
			if (monthOfBeginYear > currentMonth)
			{
				// Example: end month 6 (start 7) and currentMonth 3 return the period-3 row of
				// year + 1 if today's month is 9, or of year if it is 4.
				if (DateTime.Now.Month >= monthOfBeginYear)
				{
					int Pyear = year + 1;
					// The narrowed list still holds the target row, since its Period equals
					// currentMonth and its PYear meets the second condition. Reassigning the
					// parameter leaves the caller's list unchanged.
					vacationsBalances = (from p in vacationsBalances
					where (p.Period >= (int?)monthOfBeginYear && p.PYear == (int?)year) || (p.Period <= (int?)currentMonth && p.PYear == (int?)Pyear)
					select p).ToList<VacationsBalancesModel>();
					return (from x in vacationsBalances
					where x.Period == (int?)currentMonth && x.PYear == (int?)Pyear
					select x).FirstOrDefault<VacationsBalancesModel>();
				}
				int Pyear2 = year - 1;
				vacationsBalances = (from p in vacationsBalances
				where (p.Period >= (int?)monthOfBeginYear && p.PYear == (int?)Pyear2) || (p.Period <= (int?)currentMonth && p.PYear == (int?)year)
				select p).ToList<VacationsBalancesModel>();
				return (from x in vacationsBalances
				where x.Period == (int?)currentMonth && x.PYear == (int?)year
				select x).FirstOrDefault<VacationsBalancesModel>();
			}
			else
			{
				int Pyear3 = year - 1;
				vacationsBalances = (from p in vacationsBalances
				where (p.Period <= (int?)currentMonth && p.PYear == (int?)year) || (p.Period >= (int?)monthOfBeginYear && p.PYear == (int?)Pyear3)
				select p).ToList<VacationsBalancesModel>();
				return (from x in vacationsBalances
				where x.Period == (int?)currentMonth && x.PYear == (int?)year
				select x).FirstOrDefault<VacationsBalancesModel>();
			}
		}
		/// <summary>
		/// Returns the rows of the fiscal year that contains the request month, in input order.
		/// Example with end month 6: a request in month 3 of year Y gives periods 7 to 12 of Y - 1
		/// and 1 to 6 of Y. A request in month 9 gives periods 7 to 12 of Y and 1 to 6 of Y + 1.
		/// End month 12 returns every row of Y.
		/// </summary>
		public System.Collections.Generic.List<VacationsBalancesModel> GetEmployeeVacationBalanceFromStart(System.Collections.Generic.List<VacationsBalancesModel> vacationsBalances, DateTime requestDate, string requestDateHijri, int monthOfEndYear)
		{
			int year;
			int num;
			CommonFunctions.GetYearMonthFromDate(AppBranchProperties.IsHijri, requestDate, requestDateHijri, out year, out num);
			int monthOfBeginYear = monthOfEndYear + 1;
			monthOfBeginYear = ((monthOfBeginYear == 13) ? 1 : monthOfBeginYear);
			if (monthOfBeginYear == 1)
			{
				return (from p in vacationsBalances
				where p.PYear == (int?)year
				select p).ToList<VacationsBalancesModel>();
			}
			if (monthOfBeginYear > num)
			{
				int Pyear = year - 1;
				return (from p in vacationsBalances
				where (p.Period >= (int?)monthOfBeginYear && p.PYear == (int?)Pyear) || (p.Period < (int?)monthOfBeginYear && p.PYear == (int?)year)
				select p).ToList<VacationsBalancesModel>();
			}
			int Pyear2 = year + 1;
			return (from p in vacationsBalances
			where (p.Period >= (int?)monthOfBeginYear && p.PYear == (int?)year) || (p.Period < (int?)monthOfBeginYear && p.PYear == (int?)Pyear2)
			select p).ToList<VacationsBalancesModel>();
		}
		/// <summary>
		/// Returns the row for the first period of the fiscal year containing the request month, or
		/// null when there is none. SingleOrDefault throws if two rows share that period and year.
		/// </summary>
		public VacationsBalancesModel GetEmployeeVacationBalanceOpenBalance(System.Collections.Generic.List<VacationsBalancesModel> vacationsBalances, DateTime requestDate, string requestDateHijri, int monthOfEndYear)
		{
			int year;
			int num;
			CommonFunctions.GetYearMonthFromDate(AppBranchProperties.IsHijri, requestDate, requestDateHijri, out year, out num);
			int monthOfBeginYear = monthOfEndYear + 1;
			monthOfBeginYear = ((monthOfBeginYear == 13) ? 1 : monthOfBeginYear);
			// When the fiscal start month is still ahead of the request month, the fiscal year
			// opened in the previous calendar year. An end month of 12 wraps to period 1.
			if (monthOfBeginYear > num)
			{
				year--;
			}
			return (from p in vacationsBalances
			where p.Period == (int?)monthOfBeginYear && p.PYear == (int?)year
			select p).SingleOrDefault<VacationsBalancesModel>();
		}
		public double GetEmployeeWithOutVacationBalance(System.Collections.Generic.List<VacationsBalancesModel> vacationsBalances, DateTime requestDate, string requestDateHijri, DateTime vacationDateFrom, string vacationDateFromHijri, DateTime vacationDateTo, string vacationDateToHijri, int monthOfEndYear)
		{
			int year;
			int num;
			CommonFunctions.GetYearMonthFromDate(AppBranchProperties.IsHijri, requestDate, requestDateHijri, out year, out num);
			VacationsBalancesModel empVacationsBalance = new VacationsBalancesModel();
			int num2 = 0;
			DateTime balanceDate = default(DateTime);
			int currentMonth = 1;
			int vacationCollectCode = 0;
			double num3 = 0.0;
			double num4 = 0.0;
			double num5 = 0.0;
			double num6 = 0.0;
			// vacationCollectCode holds a calc-period code here, not a collect code. year, num,
			// num2, balanceDate and currentMonth are passed by ref and carried from call to call.
			// A branch that does not set a value therefore keeps the one left by the previous
			// kind.
			vacationCollectCode = this.GetcBalanceCalcPeriod(1);
			this.GetCalcVacationMonthYear(vacationDateFrom, vacationDateFromHijri, vacationDateTo, vacationDateToHijri, vacationCollectCode, ref year, ref num, ref num2, ref balanceDate, ref currentMonth);
			empVacationsBalance = this.GetEmpVacationsBalance(vacationsBalances, monthOfEndYear, year, currentMonth) ?? new VacationsBalancesModel();
			// GetEmpVacationsBalance can return null, which is read as an empty row with zero values.
			num3 = ((currentMonth == 0) ? empVacationsBalance.PAnnual.GetValueOrDefault() : empVacationsBalance.TAnnual.GetValueOrDefault());
			if (num2 > 0)
			{
				num3 += empVacationsBalance.DueAnnual.GetValueOrDefault() / 30.0 * num2;
			}
			vacationCollectCode = this.GetcBalanceCalcPeriod(2);
			this.GetCalcVacationMonthYear(vacationDateFrom, vacationDateFromHijri, vacationDateTo, vacationDateToHijri, vacationCollectCode, ref year, ref num, ref num2, ref balanceDate, ref currentMonth);
			empVacationsBalance = this.GetEmpVacationsBalance(vacationsBalances, monthOfEndYear, year, currentMonth) ?? new VacationsBalancesModel();
			num4 = ((currentMonth == 0) ? empVacationsBalance.PDayOff.GetValueOrDefault() : empVacationsBalance.TDayOff.GetValueOrDefault());
			if (num2 > 0)
			{
				num4 += empVacationsBalance.DueDayOff.GetValueOrDefault() / 30.0 * num2;
			}
			// The holiday figure reuses the month, days and row found for the day-off setting; no
			// lookup is made with the holiday calc period.
			num5 = ((currentMonth == 0) ? empVacationsBalance.PHolidays.GetValueOrDefault() : empVacationsBalance.THolidays.GetValueOrDefault());
			if (num2 > 0)
			{
				num5 += empVacationsBalance.DueHolidays.GetValueOrDefault() / 30.0 * num2;
			}
			vacationCollectCode = this.GetcBalanceCalcPeriod(8);
			this.GetCalcVacationMonthYear(vacationDateFrom, vacationDateFromHijri, vacationDateTo, vacationDateToHijri, vacationCollectCode, ref year, ref num, ref num2, ref balanceDate, ref currentMonth);
			empVacationsBalance = this.GetEmpVacationsBalance(vacationsBalances, monthOfEndYear, year, currentMonth) ?? new VacationsBalancesModel();
			num6 = ((currentMonth == 0) ? empVacationsBalance.POther.GetValueOrDefault() : empVacationsBalance.TOther.GetValueOrDefault());
			if (num2 > 0)
			{
				num6 += empVacationsBalance.DueOther.GetValueOrDefault() / 30.0 * num2;
			}
			return Math.Round(num3 + num4 + num5 + num6, 3);
		}
		/// <summary>
		/// Same four-kind sum, computed from the VacationDue row with the formulas of
		/// GetBalanceByVacationDue and no rounding. The row is read once for the request year,
		/// before any calc-period step can change year, and a missing row returns 0.
		/// </summary>
		public double GetEmployeeWithOutVacationDueSeperated(int employeeCode, DateTime requestDate, string requestDateHijri, DateTime vacationDateFrom, string vacationDateFromHijri, DateTime vacationDateTo, string vacationDateToHijri)
		{
			int year;
			int num;
			CommonFunctions.GetYearMonthFromDate(AppBranchProperties.IsHijri, requestDate, requestDateHijri, out year, out num);
			VacationDueModel vacationDue = this.GetVacationDue(employeeCode, year);
			if (vacationDue == null)
			{
				return 0.0;
			}
			int num2 = 0;
			DateTime balanceDate = default(DateTime);
			int currentMonth = 1;
			int vacationCollectCode = 0;
			double num3 = 0.0;
			double num4 = 0.0;
			double num5 = 0.0;
			double num6 = 0.0;
			bool flag = Convert.ToBoolean(AppBranchProperties.GetConfigParameter("Wf_DisplayVacationsBalanceDependsOnStartEndPeriod").ConfigValue);
			vacationCollectCode = this.GetcBalanceCalcPeriod(1);
			this.GetCalcVacationMonthYear(vacationDateFrom, vacationDateFromHijri, vacationDateTo, vacationDateToHijri, vacationCollectCode, ref year, ref num, ref num2, ref balanceDate, ref currentMonth);
			if (currentMonth == 0)
			{
				num3 = vacationDue.Open_Balanc.GetValueOrDefault();
			}
			else
			{
				num3 = this.GetAnnualBalanceByMonth(currentMonth, vacationDue);
			}
			if (num2 > 0)
			{
				double annualByMonth = this.GetAnnualByMonth(currentMonth + 1, vacationDue);
				double consumeAnnualByMonth = this.GetConsumeAnnualByMonth(currentMonth + 1, vacationDue);
				double discountAnnualByMonth = this.GetDiscountAnnualByMonth(currentMonth + 1, vacationDue);
				double num7 = annualByMonth / 30.0 * num2;
				num3 = num3 + num7 - consumeAnnualByMonth - discountAnnualByMonth;
			}
			vacationCollectCode = this.GetcBalanceCalcPeriod(2);
			this.GetCalcVacationMonthYear(vacationDateFrom, vacationDateFromHijri, vacationDateTo, vacationDateToHijri, vacationCollectCode, ref year, ref num, ref num2, ref balanceDate, ref currentMonth);
			if (currentMonth == 0)
			{
				num4 = vacationDue.PYB2.GetValueOrDefault();
			}
			else
			{
				num4 = this.GetDayoffBalanceByMonth(currentMonth, vacationDue);
			}
			if (num2 > 0)
			{
				double dayoffByMonth = this.GetDayoffByMonth(currentMonth + 1, vacationDue);
				double consumeDayoffByMonth = this.GetConsumeDayoffByMonth(currentMonth + 1, vacationDue);
				double discountDayoffByMonth = this.GetDiscountDayoffByMonth(currentMonth + 1, vacationDue);
				// As in GetBalanceByVacationDue, the day-off accrual is prorated by the next
				// month's actual length.
				double num8 = dayoffByMonth / CommonFunctions.GetMonthDays(currentMonth + 1) * num2;
				num4 = num4 + num8 - consumeDayoffByMonth - discountDayoffByMonth;
			}
			vacationCollectCode = this.GetcBalanceCalcPeriod(3);
			this.GetCalcVacationMonthYear(vacationDateFrom, vacationDateFromHijri, vacationDateTo, vacationDateToHijri, vacationCollectCode, ref year, ref num, ref num2, ref balanceDate, ref currentMonth);
			if (currentMonth == 0)
			{
				num5 = vacationDue.PYB3.GetValueOrDefault();
			}
			else
			{
				num5 = this.GetHolidayBalanceByMonth(currentMonth, vacationDue);
			}
			// Holidays add the whole count of holiday dates in the window ending at balanceDate,
			// chosen by the start/end-period setting.
			if (flag)
			{
				if (num2 > 0)
				{
					num5 += this.GetHolidayByMonthByStartAndEndPeriod(balanceDate);
				}
			}
			else if (num2 > 0)
			{
				num5 += this.GetHolidayByMonth(balanceDate);
			}
			vacationCollectCode = this.GetcBalanceCalcPeriod(8);
			this.GetCalcVacationMonthYear(vacationDateFrom, vacationDateFromHijri, vacationDateTo, vacationDateToHijri, vacationCollectCode, ref year, ref num, ref num2, ref balanceDate, ref currentMonth);
			if (currentMonth == 0)
			{
				num6 = vacationDue.PYB4.GetValueOrDefault();
			}
			else
			{
				num6 = this.GetFourthBalanceByMonth(currentMonth, vacationDue);
			}
			if (num2 > 0)
			{
				double fourthBalanceByMonth = this.GetFourthBalanceByMonth(currentMonth + 1, vacationDue);
				double consumeFourthByMonth = this.GetConsumeFourthByMonth(currentMonth + 1, vacationDue);
				double discountFourthByMonth = this.GetDiscountFourthByMonth(currentMonth + 1, vacationDue);
				double num9 = fourthBalanceByMonth / 30.0 * num2;
				num6 = num6 + num9 - consumeFourthByMonth - discountFourthByMonth;
			}
			// The four parts are added as raw doubles, whereas GetEmployeeWithOutVacationBalance
			// rounds its own total.
			return num3 + num4 + num5 + num6;
		}
	}
}
