/*
 * Answers payroll-period questions, handles payslip e-mail bookkeeping, and serves a few employee,
 * attendance, nationality and medical-care lookups. Many methods open their own short-lived
 * SqlConnection and run text SQL through Dapper, while others query the Entity Framework contexts
 * _dbContext or dbContext. Closing checks read the Closing table and, only when configuration says
 * data is read from payroll, the MultiClose table. The payslip path reads net salaries from a
 * per-year ResultNet table, compares them with EmailPaySlipLog rows to find who still needs a
 * mail, and records each send attempt back into that log. Many methods swallow errors and hand
 * back null, an empty list, false or nothing, so callers must treat those values as possible
 * failures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Entity;
using EntityState = System.Data.Entity.EntityState;
using Dapper;
using System.Linq;
using DALTATOArchitectureBase.ExtensionMethods;
using System.Text;
using DAL.Common;
using DAL.Personal;
using DALTATOWeb.Helper;
using BLL.Base;
using Models.Personal;
using AutoMapper;
using Models.Attendance;
using Entities = DAL.Personal;
using CommonContext = DAL.Common.CommonEntities;
using DALTATO.Utilities;
using Models.Base;
using Models.Common;
namespace BLL.Personal
{
    public partial class EmployeeRepository : BaseRepository, IRepository<EmployeeModel, int>, IDisposable
    {

        #region check payroll Is save or not 

        /// <summary>
        /// Returns true when Closing has a row for the period and year with CloseDate set. Failing
        /// that, and only when payroll reading is enabled, it returns whether any MultiClose row
        /// exists for the same year and period. With payroll reading off, a period without a dated
        /// Closing row is reported as open (false).
        /// </summary>
        public bool CheckClosingPeriod(int year, int month)
        {
            try
            {
                using (IDbConnection con = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    StringBuilder str = new StringBuilder();

                    str.AppendLine("Select * from Closing where period=@month and PYear=@year and  CloseDate IS NOT NULL");
                    // Only the number of rows returned matters here; the mapped values themselves
                    // are discarded.
                    if (con.Query<int>(str.ToString(), new { month, year }).Count() > 0) // From Mvc Or Assan
                    {
                        return true;
                    }
                    // MultiClose is consulted only after the Closing check found nothing, so a
                    // dated Closing row always decides the answer first.
                    if (CommonFunctions.IsReadFromPayRoll())   // From Payroll MvC
                    {
                        StringBuilder multiClose = new StringBuilder();
                        multiClose.AppendLine("select * from MultiClose where PYear=@year and Period=@month");
                        return con.Query<int>(multiClose.ToString(), new { month, year }).Count() > 0;
                    }
                    return false;
                }

            }
            catch (Exception )
            {

                // Any database or configuration error is passed on to the caller.
                throw;
            }


        }
        /// <summary>
        /// Works like CheckClosingPeriod but for payrolls with several calculations per period.
        /// byMultiClose is set to false first so every return path leaves it defined; it becomes
        /// true only when the answer comes from MultiClose.
        /// </summary>
        public bool CheckClosingPeriodByCalc(int year, int month, byte calcNo, out bool byMultiClose)
        {

            byMultiClose = false;
            try
            {
                // Single throws when the ClosingTransactionNumber key is missing or duplicated.
                // The catch below then passes that error on to the caller.
                int calcNumber = Convert.ToInt32(dbContext.ConfigParameters.Single(p => p.ConfigKey == "ClosingTransactionNumber").ConfigValue);

                using (IDbConnection con = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    StringBuilder str = new StringBuilder();

                    str.AppendLine("Select * from Closing where period=@month and PYear=@year and  CloseDate IS NOT NULL");
                    // A dated Closing row closes the period for every calculation number, and
                    // byMultiClose stays false in that case.
                    if (con.Query<int>(str.ToString(), new { month, year }).Count() > 0) // From Mvc Or Assan
                        return true;


                    // MultiClose is checked only when payroll reading is on and the configured
                    // ClosingTransactionNumber is above 1; with 0 or 1 the method returns false
                    // here.
                    if (CommonFunctions.IsReadFromPayRoll() && calcNumber > 1) // From Payroll MvC Demine Calculation Payroll
                    {
                        // Clearing the builder keeps the Closing query text from being prefixed to
                        // the MultiClose query.
                        str.Clear();
                        str.AppendLine("select Max (CloseNumber) from MultiClose where PYear=@year and Period=@month");
                        // MAX yields one row holding NULL when no MultiClose rows match, which
                        // maps to a null int? and leads to false.
                        var result = con.Query<int?>(str.ToString(), new { month, year }).FirstOrDefault();
                        if (result != null)
                        {
                            // The requested calculation counts as closed when it equals the
                            // highest CloseNumber or the one right after it. Example: a highest
                            // CloseNumber of 2 gives true for calcNo 2 or 3 and false for 1 or 4.
                            if (result == calcNo || result + 1 == calcNo)
                            {
                                byMultiClose = true;
                                return true;
                            }
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
            }
            catch (Exception )
            {
                throw;
            }


        }

        #endregion

        #region ESS .. Pay slip

        /// <summary>
        /// Wraps GetEmployeeNetSalary and turns any exception from the query into a null result
        /// instead of throwing.
        /// </summary>
        public List<ResultNetModel> GetEmployeeNetSalaryCheckPeriod(int year, int month, int userCode)
        {
            try
            {
                return GetEmployeeNetSalary(year, month, userCode);
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the period's employees who still need a payslip mail: those with no
        /// EmailPaySlipLog row for the month and year, plus those whose logged Status is false.
        /// Example: ResultNet rows for employees 10, 11 and 12, with log rows 10 (sent) and 11
        /// (failed), give back 11 and 12.
        /// </summary>
        public List<ResultNetModel> GetEmployeeNetSalaryNotSendMail(int year, int month, int userCode)
        {
            try
            {
                var rslList = new List<ResultNetModel>();
                rslList = GetEmployeeNetSalary(year, month, userCode);
                if (rslList == null) { return null; }
                // If the log lookup returns null on error, the Where below throws and the catch
                // turns that into a null result.
                var rslEmpSendMailList = GetEmployeeFromEmailPaySlipLog(year, month);
                var empNotSendMail = rslEmpSendMailList.Where(p => p.Status == false).Select(p => p.EmployeeCode).ToList();
                var listEmpPaySlipLogs = rslEmpSendMailList.Select(x => x.EmployeeCode).ToList();

                // These are employees with no log row at all for the period; codes from failed
                // sends are added to them next.
                var listEmpNotSendMailYet = rslList.Where(p => !listEmpPaySlipLogs.Contains(p.EmployeeCode)).Select(p => p.EmployeeCode).ToList();


                listEmpNotSendMailYet.AddRange(empNotSendMail);
                // Filtering rslList, rather than returning bare codes, keeps the e-mail, net and
                // name columns for the caller.
                return rslList.Where(p => listEmpNotSendMailYet.Contains(p.EmployeeCode)).ToList();


            }
            catch (Exception )
            {

                return null;
            }
        }

        /// <summary>
        /// Reads each employee's net salary from a table named ResultNet followed by the year, so
        /// every year has its own table, joined to Employees. The alias ResultNet keeps column
        /// references the same whichever yearly table is read.
        /// </summary>
        private List<ResultNetModel> GetEmployeeNetSalary(int year, int month, int userCode)
        {
            List<ResultNetModel> rslList;
            using (IDbConnection con = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
            {
                StringBuilder str = new StringBuilder();
                var resultNet = "ResultNet" + year;
                // Name columns depend on the source: payroll reading uses Name and Arabic_Name,
                // otherwise ShortName and ShortNameAr. They are aliased either way so
                // ResultNetModel maps to the same properties.
                if (CommonFunctions.IsReadFromPayRoll())
                {
                    str.AppendLine("Select Employees.EMail, Employees.EmployeeCode,ResultNet.Net,Employees.Name as ShortNameEnglish,Employees.Arabic_Name as  ShortNameArabic");

                }
                else
                {
                    str.AppendLine("Select Employees.EMail, Employees.EmployeeCode,ResultNet.Net,Employees.ShortName as ShortNameEnglish,Employees.ShortNameAr as  ShortNameArabic");
                }

                str.AppendLine("from " + resultNet + " as ResultNet");
                str.AppendLine("inner JOIN Employees ON Employees.EmployeeCode =ResultNet.EmployeeCode");

                str.AppendLine(string.Format("where ResultNet.Period={0} and ResultNet.PYear={1}  ", month, year));
                // Rows whose e-mail is empty or NULL are dropped, so an employee without an
                // address never enters the payslip list.
                str.AppendLine("and EMail !='' and EMail is not null ");
                rslList = con.Query<ResultNetModel>(str.ToString()).ToList();
            }
            return rslList;
        }
        /// <summary>
        /// Returns EmployeeCode and Status for every log row of the month and year, mapped into
        /// ResultNetModel so callers can match on EmployeeCode; returns null on any error.
        /// </summary>
        public List<ResultNetModel> GetEmployeeFromEmailPaySlipLog(int year, int month)
        {
            try
            {
                using (IDbConnection con = new SqlConnection(ConnectionString))
                {
                    StringBuilder str = new StringBuilder();
                    str.AppendLine("Select EmployeeCode,Status from EmailPaySlipLog ");
                    str.AppendLine(string.Format("where Month={0} and Year={1}   ", month, year));
                    return con.Query<ResultNetModel>(str.ToString()).ToList();
                }
            }
            catch (Exception )
            {

                return null;
            }
        }
        /// <summary>
        /// Inserts one log row per send attempt, storing Status as 1 or 0 and the database server's
        /// GETDATE() as CreationDate. Errors are swallowed, so the caller gets no sign that the
        /// insert failed.
        /// </summary>
        public void SaveEmailPaySlipLog(EmailPaySlipLogModel model)
        {

            try
            {
                int status = model.Status ? 1 : 0;
                StringBuilder str = new StringBuilder();
                str.AppendLine("insert into EmailPaySlipLog");
                str.AppendLine("([ToUser] ,[EmployeeCode],[Status] ,[ErrorMessage],[Month],[Year] ,[CreationDate],[CreatedBy],Net)  values");

                str.AppendLine("(@ToUser,@EmployeeCode,@Status,@ErrorMessage,@Month,@Year ,GETDATE(),@CreatedBy,@Net)");
                using (IDbConnection con = new SqlConnection(ConnectionString))
                {
                    con.Execute(str.ToString(), new { model.ToUser, model.EmployeeCode, Status = status, model.ErrorMessage, model.Month, model.Year, model.CreatedBy, model.Net });
                }
            }
            catch (Exception )
            {


            }
        }

        /// <summary>
        /// Overwrites an employee's existing log row for the period with a newer attempt's result
        /// and resets CreationDate to the server time. If no row matches, nothing is written and no
        /// error is raised; other errors are swallowed as well.
        /// </summary>
        public void UpdateEmailPaySlipLog(EmailPaySlipLogModel model)
        {

            try
            {
                int status = model.Status ? 1 : 0;
                StringBuilder str = new StringBuilder();
                str.AppendLine("update EmailPaySlipLog set");
                str.AppendLine("[ToUser]=@ToUser,[EmployeeCode]=@EmployeeCode,[Status]=@Status ,[ErrorMessage]=@ErrorMessage,");

                str.AppendLine("[Month]=@Month,[Year]=@Year ,[CreationDate]=GETDATE(),[CreatedBy]=@CreatedBy,Net=@Net");
                // Rows are matched on EmployeeCode, Month and Year, so only that employee's log
                // rows for this period are overwritten.
                str.AppendLine("where EmployeeCode=@EmployeeCode and [Month]=@Month and [Year]=@Year");

                using (IDbConnection con = new SqlConnection(ConnectionString))
                {
                    con.Execute(str.ToString(), new { model.ToUser, model.EmployeeCode, Status = status, model.ErrorMessage, model.Month, model.Year, model.CreatedBy, model.Net });
                }
            }
            catch (Exception )
            {


            }
        }

        public List<EmailPaySlipLogModel> GetEmailPaySlipLog(int year, int month)
        {
            List<EmailPaySlipLogModel> rslModel;
            try
            {

                using (IDbConnection con = new SqlConnection(ConnectionString))
                {
                    StringBuilder str = new StringBuilder();

                    str.AppendLine("SELECT");
                    str.AppendLine("row_number() Over (Order by  logs.CreationDate DESC) as Srial,logs.EmployeeCode,");
                    str.AppendLine("case when @langCode = 1 then emp.Arabic_Name else emp.Name end  as EmployeesName,logs.ToUser as Email,Month,Year,");
                    str.AppendLine("case when @langCode = 1 then CreatedName.Arabic_Name else CreatedName.Name end  as SendByName,logs.CreationDate,");
                    // A Status of 1 reads as sent and 0 as not sent; any other value gives a NULL
                    // StatusName while the raw Status is still returned.
                    str.AppendLine("case  logs.Status");
                    str.AppendLine("when  1  then case when @langCode = 1 then N'تم الاسال' else N'Has Been Sent' end ");
                    str.AppendLine("when  0 then  case when @langCode = 1 then N'لم يتم الاسال' else N'Not Sent' end  ");
                    str.AppendLine("end  as StatusName , logs.Status");
                    str.AppendLine("from  EmailPaySlipLog logs ");
                    str.AppendLine("Inner Join [dbo].[Employees] emp on emp.EmployeeCode = logs.EmployeeCode");
                    // Inner joins drop log rows whose employee or CreatedBy user has no matching
                    // Employees or SecurityUser row.
                    str.AppendLine("Inner join SecurityUser as CreatedName on CreatedName.SecurityUserCode=logs.CreatedBy");
                    // The year and month filters are appended to the SecurityUser join condition;
                    // with inner joins this filters the result the same way a WHERE clause would.
                    str.AppendLine(string.Format(" and Year={0} and month={1}", year, month));
                    rslModel = con.Query<EmailPaySlipLogModel>(str.ToString(), new { langCode = (int)LanguageId }).ToList();
                    return rslModel;
                }

            }
            catch (Exception )
            {

                // On any error the caller gets an empty list instead of an exception.
                rslModel = new List<EmailPaySlipLogModel>();
            }
            return rslModel;
        }




        /// <summary>
        /// Returns true if any EmailPaySlipLog row exists for the month and year, whatever its
        /// Status; errors are read as false, that is, as not sent.
        /// </summary>
        public bool CheckMailisSentBefore(int year, int month)
        {
            try
            {
                using (IDbConnection con = new SqlConnection(ConnectionString))
                {
                    StringBuilder str = new StringBuilder();
                    str.AppendLine("Select *");
                    str.AppendLine("from EmailPaySlipLog");
                    str.AppendLine(string.Format("where Month={0} and Year={1}", month, year));

                    return con.Query<int>(str.ToString()).Count() > 0;
                }
            }
            catch (Exception )
            {
                return false;
            }
        }
        #endregion

        #region Employees For SetUp Section
        /// <summary>
        /// Returns the code and both names of active employees that match the setup filters.
        /// Activity depends on country: "EG" uses Active == 1, while any other value uses the HR
        /// status codes flagged HRActive. Location must match exactly when _isLocationMandatory is
        /// set; otherwise any employee with a location passes. Each list filter applies only when
        /// its list is not null, and an empty list matches nobody.
        /// </summary>
        public List<Models.Personal.EmployeeModel> GetEmployeesForMeasureSetting(byte locationCode, string country, List<string> divisionCodes, List<string> departmentCodes, List<string> sectionCodes, List<string> positionCodes, List<byte> levelCodes)
        {
            List<Models.Personal.EmployeeModel> rslModel = new List<Models.Personal.EmployeeModel>();

            try
            {
                List<int> statusList;
                using (IDbConnection con = new SqlConnection(ConnectionString))
                {
                    statusList = con.Query<int>("SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
                }
                // statusList is loaded first through Dapper, so Entity Framework can turn the
                // Contains call on that in-memory list into an IN clause.
                rslModel = _dbContext.Employees.Where(p => country == "EG" ? p.Active == 1 : statusList.Contains(p.HRStatusCode.Value))
                                  .Where(p => _isLocationMandatory ? p.LocationCode == locationCode : p.LocationCode != null)
                                  .WhereIf(divisionCodes != null, p => divisionCodes.Contains(p.DivisionCode))
                                  .WhereIf(departmentCodes != null, p => departmentCodes.Contains(p.DepartmentCode))
                                  .WhereIf(sectionCodes != null, p => sectionCodes.Contains(p.SectionCode))
                                  .WhereIf(positionCodes != null, p => positionCodes.Contains(p.PositionCode))
                                  .WhereIf(levelCodes != null, p => levelCodes.Contains(p.LevelCode.Value))
                                  .Select(s => new Models.Personal.EmployeeModel
                                  {
                                      EmployeeCode = s.EmployeeCode,
                                      Name = s.Name,
                                      Arabic_Name = s.Arabic_Name
                                  }).ToList();
            }
            catch (Exception )
            {

            }
            // Errors leave rslModel as the empty list created at the start.
            return rslModel;
        }

        /// <summary>
        /// Looks up codes and names for the given employees in one query. Codes with no matching
        /// employee are simply absent, and the order follows the database, not the input list.
        /// </summary>
        public List<Models.Personal.EmployeeModel> GetEmployeeNameByIdz(List<int> employeeCodes)
        {
            return _dbContext.Employees
               .Where(p => employeeCodes.Contains(p.EmployeeCode))
               .Select(p => new Models.Personal.EmployeeModel
               {
                   EmployeeCode = p.EmployeeCode,
                   Name = p.Name,
                   Arabic_Name = p.Arabic_Name

               }).ToList();
        }
        #endregion

        #region  Attendance Setting

        /// <summary>
        /// Sets AttendWorkingHours for each employee in the list and marks each entity modified.
        /// One SaveChanges then writes all of them, and its affected-row count is stored in
        /// OperationResult and returned.
        /// </summary>
        public int UpdateAttendWorkingHours(List<EmployeeModel> model)
        {
            model.ForEach(request =>
            {
                var result = new Entities.Employee();
                result = _dbContext.Employees.SingleOrDefault(x => x.EmployeeCode == request.EmployeeCode);
                result.AttendWorkingHours = request.AttendWorkingHours;
                _dbContext.Entry(result).State = EntityState.Modified;
            });
            return OperationResult = _dbContext.SaveChanges();

        }
        #endregion

        #region Get Nationality Code of a specific employee
        /// <summary>
        /// Runs two lookups: first the employee's NationalityCode, then the NationalityType of that
        /// nationality. It returns null when no nationality row matches.
        /// </summary>
        public int? GetNationalityTypeForEmp(int employeeCode)
        {
            var empNationalityCode = dbContext.Employees.Where(w => w.EmployeeCode == employeeCode)
                                                        .Select(p => p.NationalityCode)
                                                        .FirstOrDefault();

            return dbContext.Nationalities.Where(p => (int)p.NationalityCode == empNationalityCode)
                                          .Select(p => p.NationalityType)
                                          .FirstOrDefault();
        }
        #endregion

        #region Medical Care

        /// <summary>
        /// Lists medical invoices with the type name in the current language, the employee's
        /// balance for that type and the remaining amount. Both filters are optional, and a null
        /// value leaves that filter out; errors return an empty list.
        /// </summary>
        public List<MedicalCareModel> GetMedicalCareData(int? employeeCode, int? medicalTypeCode)
        {
            List<MedicalCareModel> medicalCareDaList;

            try
            {
                using (IDbConnection con = new SqlConnection(AppBranchProperties.PayrollAppConnection))
                {
                    StringBuilder str = new StringBuilder();
                    str.AppendLine("SELECT [Serial],medicalInvoices.EmployeeCode ,[InvoiceNumber],[Date] ,[Amount] ,[Comment] ");
                    str.AppendLine(string.Format(",case when {0} = 1 then medicalType.Arabic_Name else medicalType.Name end  as MedicalTypeName", (int)LanguageId));
                    str.AppendLine(",MedicalCareBalance.CalculatedBalanceValue,MedicalCareBalance.ConsumptionValue");
                    // Remaining is the balance minus consumption after both are converted to int
                    // on the server; a balance of 1000 and consumption of 250 give 750. Because of
                    // the left join, it is NULL when no balance row exists.
                    str.AppendLine(",(convert(int, MedicalCareBalance.CalculatedBalanceValue) - convert(int, MedicalCareBalance.ConsumptionValue)) as Remaining");
                    str.AppendLine(" FROM MedicalInvoices medicalInvoices");
                    str.AppendLine(" Inner Join MedicalTypes medicalType on medicalType.MedicalTypeCode = medicalInvoices.MedicalTypeCode");
                    str.AppendLine("left Join MedicalCareBalances MedicalCareBalance on MedicalCareBalance.MedicalTypeCode = medicalType.MedicalTypeCode");
                    str.AppendLine(" and  MedicalCareBalance.EmployeeCode = medicalInvoices.EmployeeCode");
                    // "where 1=1" lets each optional filter start with "and" whether or not
                    // another filter came before it.
                    str.AppendLine("where 1=1");
                    if (medicalTypeCode != null)
                    {
                        str.AppendLine(string.Format("and medicalInvoices.MedicalTypeCode={0}", medicalTypeCode));

                    }
                    if (employeeCode != null)
                    {
                        str.AppendLine(string.Format("and medicalInvoices.EmployeeCode={0}", employeeCode));

                    }
                    medicalCareDaList = con.Query<MedicalCareModel>(str.ToString()).ToList();


                }
            }
            catch (Exception )
            {

                medicalCareDaList = new List<MedicalCareModel>();
            }
            return medicalCareDaList;

        }


        /// <summary>
        /// Returns all medical types as lookup items with code, Arabic name and English name;
        /// unlike GetMedicalCareData, errors propagate to the caller.
        /// </summary>
        public List<LookupModel> GetMedicalTypes()
        {
            List<LookupModel> rslModel;
            using (IDbConnection con = new SqlConnection(AppBranchProperties.PayrollAppConnection))
            {
                StringBuilder str = new StringBuilder();

                str.AppendLine("Select MedicalTypeCode as LookupCode, Arabic_Name as LookupNameAr,Name as LookupName");
                str.AppendLine("from MedicalTypes");
                rslModel = con.Query<LookupModel>(str.ToString()).ToList();

            }
            return rslModel;
        }
        #endregion


        /// <summary>
        /// Reads the EmployeeFilter text stored for the request type and runs it against Employees
        /// left-joined to EmployeesExtend, returning the matching employee codes. A request type
        /// with no row or with a NULL filter yields an empty list.
        /// </summary>
        public List<int> GetEmployeesByRequestType(int? requestTypeId)
        {
            List<int> rsl = new List<int>();
            using (IDbConnection con = new SqlConnection(AppBranchProperties.BranchAppConnection))
            {

                //Get Filter String
                string filter = con.Query<string>("SELECT EmployeeFilter FROM WF_RequestType WHERE RequestTypeId = " + requestTypeId).
                                   FirstOrDefault();
            
                //Get Employees Returned From Filter String
                if (filter != null)
                {
                    // The stored filter has to begin with its own connector such as AND, because
                    // it is appended directly after "WHERE 1=1".
                    string strQ = "SELECT EmployeeCode FROM Employees left join EmployeesExtend on Employees.EmployeeCode = EmployeesExtend.EmployeeExtendCode WHERE 1=1 " + filter + " ";
                    rsl = con.Query<int>(strQ).ToList();
                }


            }
            return rsl;
        }



    }
}
