/*
 * Reads one employee's vacation-due row for a given year, and finds the foundation an employee
 * belongs to; both are members of the partial EmployeeRepository. GetEmployeeBalanceCheck reads
 * four display flags from configuration. It uses them to build a single SQL SELECT over the
 * VacationDue table, and Dapper maps the result columns, including computed yearly and per-month
 * totals, onto a VacationDueModel. GetEmployeeFoundation follows three entity sets on _dbContext
 * in turn: labor-office row to establishment, establishment to foundation, then the foundation's
 * Arabic or other name, chosen by LanguageId. Both methods catch every exception and return a
 * default value instead of throwing, so callers see failures only as an empty model or an empty
 * string.
 */
using System;
using System.Linq;
using System.Text;
using AutoMapper;
using BLL.Base;
using BLL.Common;
using DAL.Personal;
using Models.Personal;
using DALTATO.Utilities;
using DAL.Common;
using Models.Attendance;
using System.Data.SqlClient;
using System.Data;
using Models.WorkFlow;
using Models.Common;
using Models.Base;
using Dapper;
using DAL.Base45;
namespace BLL.Personal
{
    public partial class EmployeeRepository : BaseRepository, IRepository<EmployeeModel,int>
    {
        /// <summary>
        /// دالة للرجوع بالقيمة التى يقوم عليها الارصدة
        /// </summary>
        /// <param name="employeeCode">كود الموظف</param>
        /// <returns>رصيد الموظف</returns>
        public VacationDueModel GetEmployeeBalanceCheck(int? employeeCode,int? pYear)
        {
            // The model starts empty so that an exception caught below still leaves a non-null
            // object to return. It is replaced by the query result, which is null when no
            // VacationDue row matches the employee and year.
            VacationDueModel vacationDueModel = new VacationDueModel();
            // Reading configuration, opening the connection and running the query all sit inside
            // this try. A missing config entry, a connection failure and a SQL error therefore all
            // end the same way: the catch discards the exception and the method returns the model
            // as it stands.
            try
            {
                // The configuration lookups use this repository's ConnectionString and LanguageId.
                // The balance query below opens its own connection from
                // CommonFunctions.GetConnectionStringByConfig instead.
                ConfigParameterRepository parameterRepository = new ConfigParameterRepository(ConnectionString, LanguageId);
                // Each flag decides whether one category is added into the per-month Due, Consume,
                // Discount and Balance totals built below. ShowAnnual controls the Annual columns,
                // ShowDayOff the Dayoff columns, ShowHoliday the Holiday columns and ShowOther the
                // Fourth columns. The flags do not affect the yearly Total_ columns. A ConfigValue
                // that Convert.ToBoolean cannot convert throws, and the catch then returns the
                // empty model.
                var ShowAnnual = Convert.ToBoolean(parameterRepository.GetById("WFShowAnnualBalance").ConfigValue);
                var ShowDayOff = Convert.ToBoolean(parameterRepository.GetById("WFShowDayoffBalance").ConfigValue);
                var ShowHoliday = Convert.ToBoolean(parameterRepository.GetById("WFShowHolidayBalance").ConfigValue);
                var ShowOther = Convert.ToBoolean(parameterRepository.GetById("WFVacShowOtherBalance").ConfigValue);
                // The using block disposes the connection. Dapper's Query opens a closed
                // connection for the call and closes it afterwards, so no explicit Open is needed
                // here.
                using (IDbConnection conn = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    // The query text is built in a fixed order: SELECT * with the yearly totals,
                    // then twelve Due items, twelve Consume items, twelve Discount items and
                    // twelve Balance items, then FROM and WHERE. Every AppendLine after the first
                    // starts with a comma, so the pieces join into one select list.
                    StringBuilder builder = new StringBuilder();
                    // The yearly totals add all twelve monthly columns of a category without
                    // looking at the Show flags. In SQL, a NULL in any one month makes that whole
                    // total NULL. Dapper fills only properties whose names match the aliases, so
                    // each alias must match a VacationDueModel property name; columns with no
                    // match are skipped without error.
                    builder.AppendLine("SELECT *,[Annual01]+[Annual02]+[Annual03]+[Annual04]+[Annual05]+[Annual06]+[Annual07]+[Annual08]+[Annual09]+[Annual10]+[Annual11]+[Annual12] as Total_Annual");
                    builder.AppendLine(",[DiscountAnnual01]+[DiscountAnnual02]+[DiscountAnnual03]+[DiscountAnnual04]+[DiscountAnnual05]+[DiscountAnnual06]+[DiscountAnnual07]+[DiscountAnnual08]+[DiscountAnnual09]+[DiscountAnnual10]+[DiscountAnnual11]+[DiscountAnnual12] as Total_DiscountAnnual");
                    builder.AppendLine(",[ConsumeAnnual01]+[ConsumeAnnual02]+[ConsumeAnnual03]+[ConsumeAnnual04]+[ConsumeAnnual05]+[ConsumeAnnual06]+[ConsumeAnnual07]+[ConsumeAnnual08]+[ConsumeAnnual09]+[ConsumeAnnual10]+[ConsumeAnnual11]+[ConsumeAnnual12] as Total_ConsumeAnnual");
                    builder.AppendLine(",[Dayoff01]+[Dayoff02]+[Dayoff03]+[Dayoff04]+[Dayoff05]+[Dayoff06]+[Dayoff07]+[Dayoff08]+[Dayoff09]+[Dayoff10]+[Dayoff11]+[Dayoff12] as Total_Dayoff");
                    builder.AppendLine(",[DiscountDayoff01]+[DiscountDayoff02]+[DiscountDayoff03]+[DiscountDayoff04]+[DiscountDayoff05]+[DiscountDayoff06]+[DiscountDayoff07]+[DiscountDayoff08]+[DiscountDayoff09]+[DiscountDayoff10]+[DiscountDayoff11]+[DiscountDayoff12] as Total_DiscountDayoff");
                    builder.AppendLine(",[ConsumeDayoff01]+[ConsumeDayoff02]+[ConsumeDayoff03]+[ConsumeDayoff04]+[ConsumeDayoff05]+[ConsumeDayoff06]+[ConsumeDayoff07]+[ConsumeDayoff08]+[ConsumeDayoff09]+[ConsumeDayoff10]+[ConsumeDayoff11]+[ConsumeDayoff12] as Total_ConsumeDayoff");
                    builder.AppendLine(",[Holiday01]+[Holiday02]+[Holiday03]+[Holiday04]+[Holiday05]+[Holiday06]+[Holiday07]+[Holiday08]+[Holiday09]+[Holiday10]+[Holiday11]+[Holiday12] as Total_Holiday");
                    // The Fourth total sits between the Holiday total and the holiday discount
                    // total in this list. Dapper maps by alias and not by position, so the order
                    // of select items does not matter.
                    builder.AppendLine(",[Fourth01]+[Fourth02]+[Fourth03]+[Fourth04]+[Fourth05]+[Fourth06]+[Fourth07]+[Fourth08]+[Fourth09]+[Fourth10]+[Fourth11]+[Fourth12] as Total_Fourth");
                    builder.AppendLine(",[DiscountHoliday01]+[DiscountHoliday02]+[DiscountHoliday03]+[DiscountHoliday04]+[DiscountHoliday05]+[DiscountHoliday06]+[DiscountHoliday07]+[DiscountHoliday08]+[DiscountHoliday09]+[DiscountHoliday10]+[DiscountHoliday11]+[DiscountHoliday12] as Total_DiscountHoliday");
                    builder.AppendLine(",[DiscountFourth01]+[DiscountFourth02]+[DiscountFourth03]+[DiscountFourth04]+[DiscountFourth05]+[DiscountFourth06]+[DiscountFourth07]+[DiscountFourth08]+[DiscountFourth09]+[DiscountFourth10]+[DiscountFourth11]+[DiscountFourth12] as Total_DiscountFourth");
                    builder.AppendLine(",[ConsumeHoliday01]+[ConsumeHoliday02]+[ConsumeHoliday03]+[ConsumeHoliday04]+[ConsumeHoliday05]+[ConsumeHoliday06]+[ConsumeHoliday07]+[ConsumeHoliday08]+[ConsumeHoliday09]+[ConsumeHoliday10]+[ConsumeHoliday11]+[ConsumeHoliday12] as Total_ConsumeHoliday");
                    builder.AppendLine(",[ConsumeFourth01]+[ConsumeFourth02]+[ConsumeFourth03]+[ConsumeFourth04]+[ConsumeFourth05]+[ConsumeFourth06]+[ConsumeFourth07]+[ConsumeFourth08]+[ConsumeFourth09]+[ConsumeFourth10]+[ConsumeFourth11]+[ConsumeFourth12] as Total_ConsumeFourth");
                    // Each Due_Total_n adds month n of the four base columns and puts CAST(0 AS
                    // FLOAT) in place of any category whose flag is off. For example, with
                    // ShowAnnual and ShowHoliday on and the other two off, Annual03 = 10 and
                    // Holiday03 = 1 give Due_Total_3 = 10 + 0 + 1 + 0 = 11. When ShowAnnual is
                    // off, the expression starts with "+CAST(0 AS FLOAT)". SQL Server reads that
                    // as a unary plus, so the leading comma is still followed by a valid
                    // expression.
                    builder.AppendLine(","
                        + (ShowAnnual ? "Annual01" : "+CAST(0 AS FLOAT)")
                        + (ShowDayOff ? "+CAST([Dayoff01] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowHoliday ? "+CAST([Holiday01] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowOther ? "+CAST([Fourth01] AS FLOAT)" : "+CAST(0 AS FLOAT)")
                        + " as Due_Total_1 ");
                    // Months 2 to 12 repeat the month-1 template. When editing, the two-digit
                    // suffix on all four columns and the number in the alias must change together;
                    // otherwise a month's total draws on another month's columns.
                    builder.AppendLine(","
                        + (ShowAnnual ? "[Annual02]" : "+CAST(0 AS FLOAT)")
                        + (ShowDayOff ? "+CAST([Dayoff02] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowHoliday ? "+CAST([Holiday02] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowOther ? "+CAST([Fourth02] AS FLOAT)" : "+CAST(0 AS FLOAT)")
                        + " as Due_Total_2");
                    builder.AppendLine(","
                        + (ShowAnnual ? "[Annual03]" : "+CAST(0 AS FLOAT)")
                        + (ShowDayOff ? "+CAST([Dayoff03] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowHoliday ? "+CAST([Holiday03] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                    + (ShowOther ? "+CAST([Fourth03] AS FLOAT)" : "+CAST(0 AS FLOAT)")
                    + " as Due_Total_3");
                    builder.AppendLine(","
                        + (ShowAnnual ? "[Annual04]" : "+CAST(0 AS FLOAT)")
                        + (ShowDayOff ? "+CAST([Dayoff04] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowHoliday ? "+CAST([Holiday04] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowOther ? "+CAST([Fourth04] AS FLOAT)" : "+CAST(0 AS FLOAT)")
                        + " as Due_Total_4");
                    builder.AppendLine(","
                        + (ShowAnnual ? "[Annual05]" : "+CAST(0 AS FLOAT)")
                        + (ShowDayOff ? "+CAST([Dayoff05] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowHoliday ? "+CAST([Holiday05] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowOther ? "+CAST([Fourth05] AS FLOAT)" : "+CAST(0 AS FLOAT)")
                        + " as Due_Total_5");
                    builder.AppendLine(","
                        + (ShowAnnual ? "[Annual06]" : "+CAST(0 AS FLOAT)")
                        + (ShowDayOff ? "+CAST([Dayoff06] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowHoliday ? "+CAST([Holiday06] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowOther ? "+CAST([Fourth06] AS FLOAT)" : "+CAST(0 AS FLOAT)")
                        + " as Due_Total_6");
                    builder.AppendLine(","
                        + (ShowAnnual ? "[Annual07]" : "+CAST(0 AS FLOAT)")
                        + (ShowDayOff ? "+CAST([Dayoff07] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowHoliday ? "+CAST([Holiday07] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowOther ? "+CAST([Fourth07] AS FLOAT)" : "+CAST(0 AS FLOAT)")
                        + " as Due_Total_7");
                    builder.AppendLine(","
                        + (ShowAnnual ? "[Annual08]" : "+CAST(0 AS FLOAT)")
                        + (ShowDayOff ? "+CAST([Dayoff08] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowHoliday ? "+CAST([Holiday08] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowOther ? "+CAST([Fourth08] AS FLOAT)" : "+CAST(0 AS FLOAT)")
                        + " as Due_Total_8");
                    builder.AppendLine(","
                        + (ShowAnnual ? "[Annual09]" : "+CAST(0 AS FLOAT)")
                        + (ShowDayOff ? "+CAST([Dayoff09] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowHoliday ? "+CAST([Holiday09] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowOther ? "+CAST([Fourth09] AS FLOAT)" : "+CAST(0 AS FLOAT)")
                        + " as Due_Total_9");
                    builder.AppendLine(","
                        + (ShowAnnual ? "[Annual10]" : "+CAST(0 AS FLOAT)")
                        + (ShowDayOff ? "+CAST([Dayoff10] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowHoliday ? "+CAST([Holiday10] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowOther ? "+CAST([Fourth10] AS FLOAT)" : "+CAST(0 AS FLOAT)")
                        + " as Due_Total_10");
                    builder.AppendLine(","
                        + (ShowAnnual ? "[Annual11]" : "+CAST(0 AS FLOAT)")
                        + (ShowDayOff ? "+CAST([Dayoff11] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowHoliday ? "+CAST([Holiday11] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowOther ? "+CAST([Fourth11] AS FLOAT)" : "+CAST(0 AS FLOAT)")
                        + " as Due_Total_11");
                    // Month 12 closes the Due group. The alias numbers run 1 to 12 without leading
                    // zeros, while the source columns use 01 to 12.
                    builder.AppendLine(","
                        + (ShowAnnual ? "[Annual12]" : "+CAST(0 AS FLOAT)")
                        + (ShowDayOff ? "+CAST([Dayoff12] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowHoliday ? "+CAST([Holiday12] AS FLOAT)" : "+ CAST(0 AS FLOAT)")
                        + (ShowOther ? "+CAST([Fourth12] AS FLOAT)" : "+CAST(0 AS FLOAT)")
                        + " as Due_Total_12");

                    // Consume_Total_n applies the same flag rule to the ConsumeAnnual,
                    // ConsumeDayoff, ConsumeHoliday and ConsumeFourth columns of month n. With all
                    // four flags on, ConsumeAnnual01 = 2, ConsumeDayoff01 = 1 and the other two at
                    // 0, Consume_Total_1 = 3.
                    builder.AppendLine(","
                        + (ShowAnnual ? "[ConsumeAnnual01]" : "+CAST(0 AS FLOAT ) ")
                        + (ShowDayOff ? "+CAST([ConsumeDayoff01] AS FLOAT )" : "+ CAST(0 AS FLOAT)")
                        + (ShowHoliday ? "+CAST([ConsumeHoliday01] AS FLOAT )" : "+CAST(0 AS FLOAT)")
                        + (ShowOther ? " +CAST([ConsumeFourth01] AS FLOAT )" : "+CAST(0 AS FLOAT )")
                        + " as Consume_Total_1");
                    builder.AppendLine(","
                      + (ShowAnnual ? "[ConsumeAnnual02]" : "+CAST(0 AS FLOAT ) ")
                      + (ShowDayOff ? "+CAST([ConsumeDayoff02] AS FLOAT )" : "+ CAST(0 AS FLOAT)")
                      + (ShowHoliday ? "+CAST([ConsumeHoliday02] AS FLOAT )" : "+CAST(0 AS FLOAT)")
                      + (ShowOther ? " +CAST([ConsumeFourth02] AS FLOAT )" : "+CAST(0 AS FLOAT )")
                      + " as Consume_Total_2");
                    builder.AppendLine(","
                     + (ShowAnnual ? "[ConsumeAnnual03]" : "+CAST(0 AS FLOAT ) ")
                     + (ShowDayOff ? "+CAST([ConsumeDayoff03] AS FLOAT )" : "+ CAST(0 AS FLOAT)")
                     + (ShowHoliday ? "+CAST([ConsumeHoliday03] AS FLOAT )" : "+CAST(0 AS FLOAT)")
                     + (ShowOther ? " +CAST([ConsumeFourth03] AS FLOAT )" : "+CAST(0 AS FLOAT )")
                     + " as Consume_Total_3");
                    builder.AppendLine(","
                     + (ShowAnnual ? "[ConsumeAnnual04]" : "+CAST(0 AS FLOAT ) ")
                     + (ShowDayOff ? "+CAST([ConsumeDayoff04] AS FLOAT )" : "+ CAST(0 AS FLOAT)")
                     + (ShowHoliday ? "+CAST([ConsumeHoliday04] AS FLOAT )" : "+CAST(0 AS FLOAT)")
                     + (ShowOther ? " +CAST([ConsumeFourth04] AS FLOAT )" : "+CAST(0 AS FLOAT )")
                     + " as Consume_Total_4");
                    builder.AppendLine(","
                     + (ShowAnnual ? "[ConsumeAnnual05]" : "+CAST(0 AS FLOAT ) ")
                     + (ShowDayOff ? "+CAST([ConsumeDayoff05] AS FLOAT )" : "+ CAST(0 AS FLOAT)")
                     + (ShowHoliday ? "+CAST([ConsumeHoliday05] AS FLOAT )" : "+CAST(0 AS FLOAT)")
                     + (ShowOther ? " +CAST([ConsumeFourth05] AS FLOAT )" : "+CAST(0 AS FLOAT )")
                     + " as Consume_Total_5");
                    builder.AppendLine(","
                     + (ShowAnnual ? "[ConsumeAnnual06]" : "+CAST(0 AS FLOAT ) ")
                     + (ShowDayOff ? "+CAST([ConsumeDayoff06] AS FLOAT )" : "+ CAST(0 AS FLOAT)")
                     + (ShowHoliday ? "+CAST([ConsumeHoliday06] AS FLOAT )" : "+CAST(0 AS FLOAT)")
                     + (ShowOther ? " +CAST([ConsumeFourth06] AS FLOAT )" : "+CAST(0 AS FLOAT )")
                     + " as Consume_Total_6");
                    builder.AppendLine(","
                     + (ShowAnnual ? "[ConsumeAnnual07]" : "+CAST(0 AS FLOAT ) ")
                     + (ShowDayOff ? "+CAST([ConsumeDayoff07] AS FLOAT )" : "+ CAST(0 AS FLOAT)")
                     + (ShowHoliday ? "+CAST([ConsumeHoliday07] AS FLOAT )" : "+CAST(0 AS FLOAT)")
                     + (ShowOther ? " +CAST([ConsumeFourth07] AS FLOAT )" : "+CAST(0 AS FLOAT )")
                     + " as Consume_Total_7");
                    builder.AppendLine(","
                     + (ShowAnnual ? "[ConsumeAnnual08]" : "+CAST(0 AS FLOAT ) ")
                     + (ShowDayOff ? "+CAST([ConsumeDayoff08] AS FLOAT )" : "+ CAST(0 AS FLOAT)")
                     + (ShowHoliday ? "+CAST([ConsumeHoliday08] AS FLOAT )" : "+CAST(0 AS FLOAT)")
                     + (ShowOther ? " +CAST([ConsumeFourth08] AS FLOAT )" : "+CAST(0 AS FLOAT )")
                     + " as Consume_Total_8");               
                      builder.AppendLine(","
                     + (ShowAnnual ? "[ConsumeAnnual09]" : "+CAST(0 AS FLOAT ) ")
                     + (ShowDayOff ? "+CAST([ConsumeDayoff09] AS FLOAT )" : "+ CAST(0 AS FLOAT)")
                     + (ShowHoliday ? "+CAST([ConsumeHoliday09] AS FLOAT )" : "+CAST(0 AS FLOAT)")
                     + (ShowOther ? " +CAST([ConsumeFourth09] AS FLOAT )" : "+CAST(0 AS FLOAT )")
                     + " as Consume_Total_9");
                    builder.AppendLine(","
                     + (ShowAnnual ? "[ConsumeAnnual10]" : "+CAST(0 AS FLOAT ) ")
                     + (ShowDayOff ? "+CAST([ConsumeDayoff10] AS FLOAT )" : "+ CAST(0 AS FLOAT)")
                     + (ShowHoliday ? "+CAST([ConsumeHoliday10] AS FLOAT )" : "+CAST(0 AS FLOAT)")
                     + (ShowOther ? " +CAST([ConsumeFourth10] AS FLOAT )" : "+CAST(0 AS FLOAT )")
                     + " as Consume_Total_10");
                    builder.AppendLine(","
                     + (ShowAnnual ? "[ConsumeAnnual11]" : "+CAST(0 AS FLOAT ) ")
                     + (ShowDayOff ? "+CAST([ConsumeDayoff11] AS FLOAT )" : "+ CAST(0 AS FLOAT)")
                     + (ShowHoliday ? "+CAST([ConsumeHoliday11] AS FLOAT )" : "+CAST(0 AS FLOAT)")
                     + (ShowOther ? " +CAST([ConsumeFourth11] AS FLOAT )" : "+CAST(0 AS FLOAT )")
                     + " as Consume_Total_11");
                    builder.AppendLine(","
                     + (ShowAnnual ? "[ConsumeAnnual12]" : "+CAST(0 AS FLOAT ) ")
                     + (ShowDayOff ? "+CAST([ConsumeDayoff12] AS FLOAT )" : "+ CAST(0 AS FLOAT)")
                     + (ShowHoliday ? "+CAST([ConsumeHoliday12] AS FLOAT )" : "+CAST(0 AS FLOAT)")
                     + (ShowOther ? " +CAST([ConsumeFourth12] AS FLOAT )" : "+CAST(0 AS FLOAT )")
                     + " as Consume_Total_12");



                    // Discount_Total_n sums month n of the four Discount columns under the same
                    // flags. A disabled category adds 0 rather than being dropped, so every
                    // Discount alias is present in the result set whatever the configuration.
                    builder.AppendLine(","
                        + (ShowAnnual ? "[DiscountAnnual01]" : "+CAST(0 AS FLOAT) ")
                        + (ShowDayOff ? "+CAST([DiscountDayoff01] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                        + (ShowHoliday ? "+CAST([DiscountHoliday01] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                        + (ShowOther ? "+CAST([DiscountFourth01]AS FLOAT )" : "+CAST (0 AS FLOAT) ")
                        + " as Discount_Total_1");

                    builder.AppendLine(","
                       + (ShowAnnual ? "[DiscountAnnual02]" : "+CAST(0 AS FLOAT) ")
                       + (ShowDayOff ? "+CAST([DiscountDayoff02] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                       + (ShowHoliday ? "+CAST([DiscountHoliday02] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                       + (ShowOther ? "+CAST([DiscountFourth02]AS FLOAT )" : "+CAST (0 AS FLOAT) ")
                       + " as Discount_Total_2");

                    builder.AppendLine(","
                       + (ShowAnnual ? "[DiscountAnnual03]" : "+CAST(0 AS FLOAT) ")
                       + (ShowDayOff ? "+CAST([DiscountDayoff03] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                       + (ShowHoliday ? "+CAST([DiscountHoliday03] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                       + (ShowOther ? "+CAST([DiscountFourth03]AS FLOAT )" : "+CAST (0 AS FLOAT) ")
                       + " as Discount_Total_3");

                    builder.AppendLine(","
                       + (ShowAnnual ? "[DiscountAnnual04]" : "+CAST(0 AS FLOAT) ")
                       + (ShowDayOff ? "+CAST([DiscountDayoff04] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                       + (ShowHoliday ? "+CAST([DiscountHoliday04] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                       + (ShowOther ? "+CAST([DiscountFourth04]AS FLOAT )" : "+CAST (0 AS FLOAT) ")
                       + " as Discount_Total_4");

                    builder.AppendLine(","
                       + (ShowAnnual ? "[DiscountAnnual05]" : "+CAST(0 AS FLOAT) ")
                       + (ShowDayOff ? "+CAST([DiscountDayoff05] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                       + (ShowHoliday ? "+CAST([DiscountHoliday05] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                       + (ShowOther ? "+CAST([DiscountFourth05]AS FLOAT )" : "+CAST (0 AS FLOAT) ")
                       + " as Discount_Total_5");

                    builder.AppendLine(","
                      + (ShowAnnual ? "[DiscountAnnual06]" : "+CAST(0 AS FLOAT) ")
                      + (ShowDayOff ? "+CAST([DiscountDayoff06] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                      + (ShowHoliday ? "+CAST([DiscountHoliday06] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                      + (ShowOther ? "+CAST([DiscountFourth06]AS FLOAT )" : "+CAST (0 AS FLOAT) ")
                      + " as Discount_Total_6");

                    builder.AppendLine(","
                       + (ShowAnnual ? "[DiscountAnnual07]" : "+CAST(0 AS FLOAT) ")
                       + (ShowDayOff ? "+CAST([DiscountDayoff07] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                       + (ShowHoliday ? "+CAST([DiscountHoliday07] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                       + (ShowOther ? "+CAST([DiscountFourth07]AS FLOAT )" : "+CAST (0 AS FLOAT) ")
                       + " as Discount_Total_7");

                    builder.AppendLine(","
                       + (ShowAnnual ? "[DiscountAnnual08]" : "+CAST(0 AS FLOAT) ")
                       + (ShowDayOff ? "+CAST([DiscountDayoff08] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                       + (ShowHoliday ? "+CAST([DiscountHoliday08] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                       + (ShowOther ? "+CAST([DiscountFourth08]AS FLOAT )" : "+CAST (0 AS FLOAT) ")
                       + " as Discount_Total_8");

                builder.AppendLine(","
                      + (ShowAnnual ? "[DiscountAnnual09]" : "+CAST(0 AS FLOAT) ")
                      + (ShowDayOff ? "+CAST([DiscountDayoff09] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                      + (ShowHoliday ? "+CAST([DiscountHoliday09] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                      + (ShowOther ? "+CAST([DiscountFourth09]AS FLOAT )" : "+CAST (0 AS FLOAT) ")
                      + " as Discount_Total_9");
                    builder.AppendLine(","
                     + (ShowAnnual ? "[DiscountAnnual10]" : "+CAST(0 AS FLOAT) ")
                     + (ShowDayOff ? "+CAST([DiscountDayoff10] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                     + (ShowHoliday ? "+CAST([DiscountHoliday10] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                     + (ShowOther ? "+CAST([DiscountFourth10]AS FLOAT )" : "+CAST (0 AS FLOAT) ")
                     + " as Discount_Total_10");
                   
                    builder.AppendLine(","
                      + (ShowAnnual ? "[DiscountAnnual11]" : "+CAST(0 AS FLOAT) ")
                      + (ShowDayOff ? "+CAST([DiscountDayoff11] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                      + (ShowHoliday ? "+CAST([DiscountHoliday11] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                      + (ShowOther ? "+CAST([DiscountFourth11]AS FLOAT )" : "+CAST (0 AS FLOAT) ")
                      + " as Discount_Total_11");

                    builder.AppendLine(","
                      + (ShowAnnual ? "[DiscountAnnual12]" : "+CAST(0 AS FLOAT) ")
                      + (ShowDayOff ? "+CAST([DiscountDayoff12] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                      + (ShowHoliday ? "+CAST([DiscountHoliday12] AS FLOAT )" : "+CAST(0 AS FLOAT ) ")
                      + (ShowOther ? "+CAST([DiscountFourth12]AS FLOAT )" : "+CAST (0 AS FLOAT) ")
                      + " as Discount_Total_12");






                    // Total_Balance_n adds the per-category balance columns for month n. Unlike
                    // the Due, Consume and Discount groups, only the disabled categories are cast
                    // to FLOAT here. When every flag is on, the sum keeps the balance columns' own
                    // SQL type; when any flag is off, the FLOAT zero takes part in the addition.
                    // For example, with only ShowDayOff on and DayoffBalance05 = 4,
                    // Total_Balance_5 = 0 + 4 + 0 + 0 = 4.
                    builder.AppendLine(","
                      + (ShowAnnual ? "[AnnualBalance01]" : "+CAST(0 AS FLOAT )")
                      + (ShowDayOff ? "+ [DayoffBalance01]" : "+CAST(0 AS FLOAT)")
                      + (ShowHoliday ? "+[HolidayBalance01]" : "+CAST(0 AS FLOAT )")
                      + (ShowOther ? "+[FourthBalance01]" : "+CAST (0 AS FLOAT )")                      
                      + " as Total_Balance_1");
                    builder.AppendLine(","
                       + (ShowAnnual ? "[AnnualBalance02]" : "+CAST(0 AS FLOAT )")
                       + (ShowDayOff ? "+[DayoffBalance02] " : "+CAST(0 AS FLOAT)")
                       + (ShowHoliday ? "+[HolidayBalance02]" : "+CAST(0 AS FLOAT )")
                       + (ShowOther ? "+[FourthBalance02]" : "+CAST (0 AS FLOAT )")
                      + " as Total_Balance_2");
                    builder.AppendLine(","
                       + (ShowAnnual ? "[AnnualBalance03]" : "+CAST(0 AS FLOAT )")
                       + (ShowDayOff ? "+[DayoffBalance03] " : "+CAST(0 AS FLOAT)")
                       + (ShowHoliday ? "+[HolidayBalance03]" : "+CAST(0 AS FLOAT )")
                       + (ShowOther ? "+[FourthBalance03]" : "+CAST (0 AS FLOAT )")
                       + " as Total_Balance_3");
                    builder.AppendLine(","
                       + (ShowAnnual ? "[AnnualBalance04]" : "+CAST(0 AS FLOAT )")
                       + (ShowDayOff ? "+[DayoffBalance04] " : "+CAST(0 AS FLOAT)")
                       + (ShowHoliday ? "+[HolidayBalance04]" : "+CAST(0 AS FLOAT )")
                       + (ShowOther ? "+[FourthBalance04]" : "+CAST (0 AS FLOAT )")
                       + " as Total_Balance_4");
                    builder.AppendLine(","
                       + (ShowAnnual ? "[AnnualBalance05]" : "+CAST(0 AS FLOAT )")
                       + (ShowDayOff ? "+[DayoffBalance05] " : "+CAST(0 AS FLOAT)")
                       + (ShowHoliday ? "+[HolidayBalance05]" : "+CAST(0 AS FLOAT )")
                       + (ShowOther ? "+[FourthBalance05]" : "+CAST (0 AS FLOAT )")
                       + " as Total_Balance_5");
                    builder.AppendLine(","
                       + (ShowAnnual ? "[AnnualBalance06]" : "+CAST(0 AS FLOAT )")
                       + (ShowDayOff ? "+[DayoffBalance06] " : "+CAST(0 AS FLOAT)")
                       + (ShowHoliday ? "+[HolidayBalance06]" : "+CAST(0 AS FLOAT )")
                       + (ShowOther ? "+[FourthBalance06]" : "+CAST (0 AS FLOAT )")
                      + " as Total_Balance_6");
                    builder.AppendLine(","
                       + (ShowAnnual ? "[AnnualBalance07]" : "+CAST(0 AS FLOAT )")
                       + (ShowDayOff ? "+[DayoffBalance07] " : "+CAST(0 AS FLOAT)")
                       + (ShowHoliday ? "+[HolidayBalance07]" : "+CAST(0 AS FLOAT )")
                       + (ShowOther ? "+[FourthBalance07]" : "+CAST (0 AS FLOAT )")
                       + " as Total_Balance_7");
                    builder.AppendLine(","
                      + (ShowAnnual ? "[AnnualBalance08]" : "+CAST(0 AS FLOAT )")
                      + (ShowDayOff ? "+[DayoffBalance08] " : "+CAST(0 AS FLOAT)")
                      + (ShowHoliday ? "+[HolidayBalance08]" : "+CAST(0 AS FLOAT )")
                      + (ShowOther ? "+[FourthBalance08]" : "+CAST (0 AS FLOAT )")
                      + " as Total_Balance_8");
               builder.AppendLine(","
                     + (ShowAnnual ? "[AnnualBalance09]" : "+CAST(0 AS FLOAT )")
                     + (ShowDayOff ? "+[DayoffBalance09] " : "+CAST(0 AS FLOAT)")
                     + (ShowHoliday ? "+[HolidayBalance09]" : "+CAST(0 AS FLOAT )")
                     + (ShowOther ? "+[FourthBalance09]" : "+CAST (0 AS FLOAT )")
                     + " as Total_Balance_9");
                    builder.AppendLine(","
                       + (ShowAnnual ? "[AnnualBalance10]" : "+CAST(0 AS FLOAT )")
                       + (ShowDayOff ? "+[DayoffBalance10] " : "+CAST(0 AS FLOAT)")
                       + (ShowHoliday ? "+[HolidayBalance10]" : "+CAST(0 AS FLOAT )")
                       + (ShowOther ? "+[FourthBalance10]" : "+CAST (0 AS FLOAT )")
                       + " as Total_Balance_10");
                    builder.AppendLine(","
                       + (ShowAnnual ? "[AnnualBalance11]" : "+CAST(0 AS FLOAT )")
                       + (ShowDayOff ? "+[DayoffBalance11] " : "+CAST(0 AS FLOAT)")
                       + (ShowHoliday ? "+[HolidayBalance11]" : "+CAST(0 AS FLOAT )")
                       + (ShowOther ? "+[FourthBalance11]" : "+CAST (0 AS FLOAT )")
                       + " as Total_Balance_11");
                    // Month 12 is the last select item, so no comma follows it before the FROM
                    // line appended next.
                    builder.AppendLine(","
                       + (ShowAnnual ? "[AnnualBalance12]" : "+CAST(0 AS FLOAT )")
                       + (ShowDayOff ? "+[DayoffBalance12] " : "+CAST(0 AS FLOAT)")
                       + (ShowHoliday ? "+[HolidayBalance12]" : "+CAST(0 AS FLOAT )")
                       + (ShowOther ? "+[FourthBalance12]" : "+CAST (0 AS FLOAT )")
                       + " as Total_Balance_12");


                    // Every select item reads from the single VacationDue table. SELECT *
                    // therefore also returns every raw monthly column alongside the computed
                    // aliases, and Dapper maps those too where property names match.
                    builder.AppendLine("FROM [dbo].[VacationDue]");
                    // Both values are sent as parameters rather than joined into the text. A null
                    // employeeCode or pYear is sent as NULL, and under the usual null comparison
                    // rules "= NULL" matches no row, so the method then returns null.
                    builder.AppendLine("where [dbo].[VacationDue].[EmployeeCode] = @EmployeeCode and [dbo].[VacationDue].[PYear] =@PYear");
                    // FirstOrDefault keeps only the first matching row if several exist for the
                    // same employee and year, and yields null when none exists. Either way it
                    // replaces the empty model created at the top.
                    vacationDueModel = conn.Query<VacationDueModel>(builder.ToString(), new { EmployeeCode = employeeCode, PYear = pYear }).FirstOrDefault();

                }
            }
            catch (Exception )
            {
            }
            // Callers must handle three outcomes: a filled model, null when no row matched, or the
            // empty default model when any earlier step threw.
            return vacationDueModel;
        }
        /// <summary>
        /// بطاقة الموظف
        /// </summary>
        /// <param name="employeeCode">كود الموظف</param>
        /// <returns>البطاقة التي ينتمي اليها</returns>
        public string GetEmployeeFoundation(int employeeCode)
        {
            // The empty string is the result for every failure, because the catch returns this
            // value unchanged.
            var Result = string.Empty;
            try
            {
                // FirstOrDefault returns null when the employee has no labor-office row. Reading
                // EstablishmentCode from that null then throws a NullReferenceException, which the
                // catch turns into the empty result. If the employee has several matching rows,
                // only the first is used.
                var EstablishmentCode = _dbContext.EmployeeLaborOffices.FirstOrDefault(p => p.EmployeeCode == employeeCode).EstablishmentCode;
                // This second step maps the establishment to its FoundationCode. A missing
                // establishment fails the same way as a missing labor-office row and also ends in
                // the empty string.
                var FoundationCode = _dbContext.Establishments.FirstOrDefault(p => p.EstablishmentCode == EstablishmentCode).FoundationCode;
                // Arabic_Name is returned only when LanguageId is Languages.Arabic; every other
                // language gets Name. Only the chosen branch of the conditional runs its
                // Foundations lookup, so one query is made either way. A missing foundation throws
                // on the property access and leaves Result empty.
                Result = LanguageId == Languages.Arabic ? _dbContext.Foundations.FirstOrDefault(p => p.FoundationCode == FoundationCode).Arabic_Name : _dbContext.Foundations.FirstOrDefault(p => p.FoundationCode == FoundationCode).Name;
            }
            catch (Exception )
            {
                // If an exception occurs inside the assignment above, the assignment never
                // completes. Result therefore still holds the empty string set at the start, and
                // that is what this returns.
                return Result;
            }
            return Result;
        }
    }

}
