/*
 * Reads one employee's profile, contract, medical-insurance and dependants' medical data, plus
 * salary band lookups, and decides whether a payslip may be shown for a period. Some methods run
 * hand-built SQL through Dapper on a new SqlConnection, and others project rows from `_dbContext`
 * procedures or the `Bases` set into view models. Arabic or English text is chosen per field from
 * the repository's `LanguageId`. `GetMyProfile` builds on `GetEmployeeProfile`. The payslip check
 * reads three config parameters and hands off to a notification repository or to
 * `CheckClosingPeriodByCalc`, depending on which flag is set.
 */
using Dapper;
using DAL.Common;
using DAL.Personal;
using Models.Base.Resources;
using Models.Common;
using Models.Personal;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Models.Base;
using BLL.Base;
using BLL.Common;
using Models.WorkFlow;

namespace BLL.Personal
{
    public partial class EmployeeRepository : BaseRepository, IRepository<EmployeeModel, int>, IDisposable
    {
        /// <summary>
        /// Returns the employee's health-insurance card details with the insurance type name, or
        /// null when no employee matches or any exception is raised.
        /// </summary>
        public MyProfileModel GetMedicalInsuranceFromHealthInsuranceCard(int empCode)
        {
            try{
                       using (IDbConnection con = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                      {
                          StringBuilder sql = new StringBuilder();

                          sql.AppendLine("select  e.EmployeeCode as EmpCode ,healthInsuranceCard.IssuePlace as EmpExtendIssuePlace ");
                          sql.AppendLine(",healthInsuranceCard.IssueDate as EmpExtendIssueDate,healthInsuranceCard.IssueDateHijri as EmpExtendIssueDateHijri ");
                          sql.AppendLine(",healthInsuranceCard.ExpireDate as EmpExtendExpireDate,healthInsuranceCard.ExpireDateHijri as EmpExtendExpireDateHijri");
                          sql.AppendLine(",CardNumber  as EmpExtendCardNumber, ");
                          // The `langCode` parameter is bound to `LanguageId`; a value of 1
                          // selects the `Arabic_Name` column and any other value selects `Name`.
                          sql.AppendLine("case when @langCode = 1 then HealthInsuranceTypes.[Arabic_Name]  else HealthInsuranceTypes.[Name] end  as MedicalInsuranceType");
                          sql.AppendLine("from [dbo].[Employees] e ");
                          // Both joins are LEFT joins from Employees, so an employee without a
                          // card still yields a row whose card and type columns are null, rather
                          // than no row at all.
                          sql.AppendLine("left join [dbo].HealthInsuranceCard healthInsuranceCard on healthInsuranceCard.EmployeeCode = e.EmployeeCode");
                          sql.AppendLine("left join [dbo].[HealthInsuranceTypes]  as HealthInsuranceTypes on HealthInsuranceTypes.HealthInsuranceTypeCode = healthInsuranceCard.HealthInsuranceTypeCode");
                          sql.AppendLine("where e.[EmployeeCode] = @EmployeeCode;");

                              // If an employee has several cards, the join returns several rows
                              // and only the first is kept; no ORDER BY is given, so which card
                              // wins is up to the database.
                              var result = con.Query<MyProfileModel>(sql.ToString(), new { EmployeeCode = empCode, langCode = LanguageId }).FirstOrDefault();

                            return result;
                        }
       
            }
            catch (Exception ex)
            {

                // The exception is discarded, so callers cannot tell a failed query from an
                // unknown employee code.
                return null;
            }
            }
        
        /// <summary>
        /// Maps the first row of the `Emp_GetEmployeeProfile` procedure to the contract fields,
        /// with localized currency and contract names. Returns null when the procedure yields no
        /// rows.
        /// </summary>
        public MyProfileModel GetMyContract(int? empCode)
        {
            return

             _dbContext.Emp_GetEmployeeProfile(empCode).Select(e => new MyProfileModel
             {
                 EmpCode = e.EmployeeCode,

                 Currency = LanguageId == Languages.Arabic ? e.CurrenciesNameAr : e.CurrenciesNameEn,
                 Contract = LanguageId == Languages.Arabic ? e.ContractNameAr : e.ContractNameEn,
                 HiringDate = e.HiringDate,
                 HiringDateHijri = e.HiringDateHijri,
                 ProbationDate = e.ProbationDate,
                 ProbationDateHijri = e.ProbationDateHijri,
                 ContractDate = e.ContractDate,
                 ContractDateHijri = e.ContractDateHijri,
                 ContractExpireDate = e.ContractExpireDate,
                 ContractExpireDateHijri = e.ContractExpireDateHijri

             }).FirstOrDefault();
        }
        /// <summary>
        /// Builds the display profile from `GetEmployeeProfile` and picks the Arabic or English
        /// text for each localized field.
        /// </summary>
        public MyProfileModel GetMyProfile(int? empCode)
        {
            EmployeeProfileResult result = GetEmployeeProfile(empCode);
            // `GetEmployeeProfile` returns null both for an unknown code and for a failed query.
            // Either way the caller gets an empty model, not null, so it can bind without a null
            // check.
            if (result == null)
            {
                return new MyProfileModel();
            }
            MyProfileModel employeeProfile = new MyProfileModel();
            employeeProfile.EmpCode = result.EmployeeCode;
            employeeProfile.Name = LanguageId == Languages.Arabic ? result.Arabic_Name : result.Name;

            //to display employee address in English if it's null or empty display only arabic one
            employeeProfile.Address = LanguageId == Languages.Arabic ? result.ArabicFullAddress : string.IsNullOrWhiteSpace(result.EngFullAddress) ? result.ArabicFullAddress : result.EngFullAddress;

            employeeProfile.Phone = result.Telephone;
            employeeProfile.Mobile = result.Mobile;
            employeeProfile.Email = result.EMail;
            employeeProfile.EMail2 = result.EMail2;
            employeeProfile.BirthDate = result.BirthDate;
            employeeProfile.BirthDateHijri = result.BirthDateHijri;
            employeeProfile.Org5Name = LanguageId == Languages.Arabic ? result.Org5NameAr : result.Org5NameEn;
            employeeProfile.Org4Name = LanguageId == Languages.Arabic ? result.Org4NameAr : result.Org4NameEn;
            employeeProfile.DivisionName = LanguageId == Languages.Arabic ? result.DivisionsNameAr : result.DivisionsNameEn;
            employeeProfile.DepartmentName = LanguageId == Languages.Arabic ? result.DepartmentsNameAr : result.DepartmentsNameEn;
            employeeProfile.SectionName = LanguageId == Languages.Arabic ? result.SectionsNameAr : result.SectionsNameEn;
            employeeProfile.Position = LanguageId == Languages.Arabic ? result.PositionsNameAr : result.PositionsNameEn;
            employeeProfile.LevelName = LanguageId == Languages.Arabic ? result.LevelsNameAr : result.LevelsNameEn;
            employeeProfile.Location = LanguageId == Languages.Arabic ? result.LocationNameAr : result.LocationNameEn;
            employeeProfile.Education = result.EducationDescription;
            employeeProfile.MaritalStatus = LanguageId == Languages.Arabic ? result.MaritalStatusNameAr : result.MaritalStatusNameEn;
            // Only a `Sex` value of true maps to the Male resource string; any other value gives
            // Female.
            employeeProfile.Gender = result.Sex == true ? CommonRes.Male : CommonRes.Female;
            employeeProfile.Nationality = LanguageId == Languages.Arabic ? result.NationalityNameAr : result.NationalityNameEn;
            employeeProfile.Currency = LanguageId == Languages.Arabic ? result.CurrenciesNameAr : result.CurrenciesNameEn;
            employeeProfile.UserImage = result.UserImage;
            employeeProfile.UserName = result.UserName;
            employeeProfile.GeneralTypeName = LanguageId == Languages.Arabic ? result.GeneralTypesNameAr : result.GeneralTypesNameEn;
            employeeProfile.EmpExtendExtensionNumber = result.ExtensionNumber;
            employeeProfile.PositionCode = result.PositionCode;
            employeeProfile.JobDescriptionFileName = result.JobDescriptionFileName;
            employeeProfile.ExperienceDate = result.ExperienceDate;
            employeeProfile.SpecialID = result.SpecialID;
            employeeProfile.Sex = result.Sex;
            employeeProfile.EmployeeGuide = result.EmployeeGuide;
            // The manager name comes from the ManagerCode in EmployeesExtend and is null when the
            // employee has no extend row or no manager.
            employeeProfile.Manager = LanguageId == Languages.Arabic ? result.ManagerArabic_Name : result.ManagerName;
            return employeeProfile;

        }

        /// <summary>
        /// Runs one wide SELECT over Employees and its lookup tables and returns the first row, or
        /// null on no match or on any error.
        /// </summary>
        public EmployeeProfileResult GetEmployeeProfile(int? employeeCode)
        {
            EmployeeProfileResult reportObject = null;
            try
            {
                using (IDbConnection con = new SqlConnection(ConnectionString))
                {
                    con.Open();
                    // `Single` throws when the DisplayEmployeeTitle key is missing or duplicated.
                    // The exception is caught below and the method returns null, so the whole
                    // profile is lost, not just the title.
                    bool displayEmployeeTitle = Convert.ToBoolean(dbContext.ConfigParameters.Single(p => p.ConfigKey == "DisplayEmployeeTitle").ConfigValue);
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine(" SELECT ");
                    // With titles on, the prefix and a space are put before the name. When there
                    // is no prefix, COALESCE gives an empty string and the name starts with a
                    // space: a null ShortName with Name "Sam" yields " Sam".
                    sb.AppendLine(" CASE  WHEN @DisplayEmployeeTitle = 1  THEN COALESCE(Prefix.ShortArabicName, '') + ' ' + e.Arabic_Name ELSE  e.Arabic_Name END AS Arabic_Name, ");
                    sb.AppendLine(" CASE  WHEN @DisplayEmployeeTitle = 1  THEN COALESCE(Prefix.ShortName, '') + ' ' + e.Name ELSE  e.Name END AS Name, ");
                    sb.AppendLine(" e.[EmployeeCode],e.[EmployeeGuide], e.[ExperienceDate], e.[Sex], e.[BirthDate] ");
                    sb.AppendLine(" ,e.[BirthCityCode], e.[BirthDestination], e.[BirthDestinationArabic], e.PositionCode, e.[LokerNumber], e.[IDTypeCode] ");
                    sb.AppendLine(" ,e.[IdIssueFrom], e.[IdIssueFromArabic], e.[IdNumber], e.[IDpolice_station], e.[IdCityCode], e.[IdIssueDate], e.[IdExpireDate], e.[SpecialID] ");
                    sb.AppendLine(" ,e.[Children_Number], e.[HiringDate], e.[ContractDate], e.[ContractExpireDate], e.[InsuranceNumber], e.[ReligionCode], e.[ResignationCode] ");
                    sb.AppendLine(" ,e.[ResignationDate], e.[Active], e.[CityCode], e.[EngFullAddress], e.[ArabicFullAddress], e.[OldFullAddress] ");
                    sb.AppendLine(" ,e.[Police_Station], e.[EngArea], e.[EngPolice_Station], e.[MotherName], e.[Telephone], e.[Mobile], e.[EMail] ");
                    sb.AppendLine(" ,e.[CurrPercent], e.[Hidden], e.[Transfer], e.[VacationCalcCode], e.[DayRate], e.[WorkHoures], e.[RoomNumber], e.[BasicSalary] ");
                    sb.AppendLine(" ,e.[StopSalaryReason], e.[NotApplicableToTransportationAllowance], e.[StopSalary], e.[ResignationPostingDate], e.[EmployeeType] ");
                    sb.AppendLine(" ,e.[BirthDateHijri], e.[ContractDateHijri], e.[ContractExpireDateHijri], e.[HiringDateHijri], e.[ProbationDate], e.[ProbationDateHijri] ");
                    sb.AppendLine(" ,e.[ExperienceDateHijri], e.[LastWageHijri], e.[InsureDateHijri], e.[ResignationDateHijri], e.[ResignationPostingDateHijri] ");
                    sb.AppendLine(" ,loc.[Name] AS LocationNameEn, loc.[Arabic_Name] AS LocationNameAr ");
                    sb.AppendLine(" ,si.[BasicEmployeeShare], si.[BasicCompanyShare], si.[VariableEmployeeShare], si.[VariableCompanyShare], si.[InsuranceDate], si.[InsuranceDateHijri], si.MaxBasic ");
                    sb.AppendLine(" ,ins.[Name] AS InsurerNameEn, ins.[Arabic_Name] AS InsurerNameAr, it.[Name] AS InsuranceTypesNameEn, it.[Arabic_Name] AS InsuranceTypesNameAr ");
                    sb.AppendLine(" ,sec.Name AS SectionsNameEn, sec.Arabic_Name AS SectionsNameAr, dep.Name AS DepartmentsNameEn, dep.Arabic_Name AS DepartmentsNameAr ");
                    sb.AppendLine(" ,div.Name AS DivisionsNameEn, div.Arabic_Name AS DivisionsNameAr, org4.Name AS Org4NameEn, org4.Arabic_Name AS Org4NameAr ");
                    sb.AppendLine(" ,org5.Name AS Org5NameEn, org5.Arabic_Name AS Org5NameAr, nat.[Name] AS NationalityNameEn, nat.[Arabic_Name] AS NationalityNameAr ");
                    sb.AppendLine(" ,nat.[CountryName], nat.[CountryArabic_Name], ms.[Name] AS MaritalStatusNameEn, ms.[Arabic_Name] AS MaritalStatusNameAr ");
                    sb.AppendLine(" ,edu.[EducationDescription], con.[Name] AS ContractNameEn, con.[Arabic_Name] AS ContractNameAr, cur.[Name] AS CurrenciesNameEn, cur.[Arabic_Name] AS CurrenciesNameAr ");
                    sb.AppendLine(" ,lev.Name AS LevelsNameEn, lev.Arabic_Name AS LevelsNameAr, pos.Name AS PositionsNameEn, pos.Arabic_Name AS PositionsNameAr, pos.JobDescriptionFileName ");
                    sb.AppendLine(" ,gt.[Name] AS GeneralTypesNameEn, gt.[Arabic_Name] AS GeneralTypesNameAr ");
                    sb.AppendLine(" ,secUser.UserImage, secUser.RecieveEmailNotifications, secUser.UserName ");
                    sb.AppendLine(" ,EmpManager.Arabic_Name AS ManagerArabic_Name ");
                    sb.AppendLine("  ,EmpManager.Name AS ManagerName ,emp_ext.ExtensionNumber ");
                    sb.AppendLine("  FROM dbo.Employees e ");
                    // A LEFT join to SecurityUser keeps employees who have no user account;
                    // UserImage and UserName are then null.
                    sb.AppendLine("      LEFT JOIN  dbo.SecurityUser AS secUser ON secUser.EmployeeCode = e.EmployeeCode ");
                    sb.AppendLine(" LEFT JOIN dbo.EmployeesExtend emp_ext ON emp_ext.EmployeeExtendCode = e.EmployeeCode  ");
                    // The manager is another Employees row, reached through the ManagerCode stored
                    // in EmployeesExtend.
                    sb.AppendLine(" LEFT JOIN dbo.Employees AS EmpManager ON emp_ext.ManagerCode = EmpManager.EmployeeCode  ");
                    sb.AppendLine(" LEFT JOIN dbo.Location loc ON loc.LocationCode = e.LocationCode ");
                    // SocialInsurance, EmployeeEducationData and SecurityUser are joined by
                    // employee code. More than one matching row in any of them multiplies the
                    // result rows, and `FirstOrDefault` keeps an arbitrary one.
                    sb.AppendLine(" LEFT JOIN dbo.SocialInsurance si ON si.EmployeeCode = e.EmployeeCode ");
                    sb.AppendLine(" LEFT JOIN dbo.Insurer ins ON ins.InsurerCode = si.InsurerCode ");
                    sb.AppendLine(" LEFT JOIN dbo.InsuranceTypes it ON it.InsuranceCode = e.InsuranceCode ");
                    sb.AppendLine(" LEFT JOIN dbo.Sections sec ON sec.SectionCode = e.SectionCode ");
                    // The organisation chain runs Section to Department to Division to Org4 to
                    // Org5 through the `FatherCode` links. A missing link leaves every level above
                    // it null.
                    sb.AppendLine(" LEFT JOIN dbo.Departments dep ON dep.DepartmentCode = sec.DepartmentCode ");
                    sb.AppendLine(" LEFT JOIN dbo.Divisions div ON div.DivisionCode = dep.DivisionCode ");
                    sb.AppendLine(" LEFT JOIN dbo.Org4 org4 ON org4.Org4Code = div.FatherCode ");
                    sb.AppendLine(" LEFT JOIN dbo.Org5 org5 ON org5.Org5Code = org4.FatherCode ");
                    sb.AppendLine(" LEFT JOIN dbo.Nationality nat ON nat.NationalityCode = e.NationalityCode ");
                    sb.AppendLine(" LEFT JOIN dbo.MaritalStatus ms ON ms.MaritalCode = e.MaritalCode ");
                    sb.AppendLine(" LEFT JOIN dbo.EmployeeEducationData edu ON edu.EmployeeCode = e.EmployeeCode ");
                    sb.AppendLine(" LEFT JOIN dbo.Contract con ON con.ContractCode = e.ContractCode ");
                    sb.AppendLine(" LEFT JOIN dbo.Currencies cur ON cur.CurrencyCode = e.CurrencyCode ");
                    sb.AppendLine(" LEFT JOIN dbo.Levels lev ON lev.LevelCode = e.LevelCode ");
                    sb.AppendLine(" LEFT JOIN dbo.GeneralTypes gt ON gt.GeneralTypeCode = e.GeneralTypeCode ");
                    sb.AppendLine(" LEFT JOIN dbo.Positions pos ON pos.PositionCode = e.PositionCode ");
                    sb.AppendLine(" LEFT JOIN EmployeesData EmpData ON e.EmployeeCode = EmpData.EmployeeCode");
                    sb.AppendLine(" LEFT JOIN PrefixTypes Prefix ON EmpData.PrefixTypeCode = Prefix.PrefixTypeCode");

                    sb.AppendLine(" WHERE e.EmployeeCode = @EmployeeCode ");
                    // The config flag is passed as a bool parameter, so `@DisplayEmployeeTitle =
                    // 1` is true exactly when the flag is on.
                    reportObject = con.Query<EmployeeProfileResult>(sb.ToString(), new { EmployeeCode = employeeCode, DisplayEmployeeTitle = displayEmployeeTitle }).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // The error is only written to the console. The caller sees the same null as for a
                // missing employee.
                Console.WriteLine("Error: " + ex.Message);
                reportObject = null;
            }
            return reportObject;
        }


        /// <summary>
        /// Returns one model per row of the `Emp_GetEmployeeMedicalIssue` procedure for the
        /// employee's relatives, with localized relative type and name. The list is empty when
        /// there are no rows.
        /// </summary>
        public List<IssueRelativeModel> GetIssueRelative(int? empCode)
        {
            return
              _dbContext.Emp_GetEmployeeMedicalIssue(empCode).Select(e => new IssueRelativeModel
              {
                  IssuePlace = e.MedicalIssuePlace,
                  MedicalInsuranceNumber = e.MedicalCardNumber,
                  IssueDate = e.MedicalIssueDate,
                  IssueDateHijri = e.MedicalIssueDateHijri,
                  IssueExpireDate = e.MedicalExpireDate,
                  IssueExpireDateHijri = e.MedicalExpireDateHijri,
                  RelativeType = LanguageId == Languages.Arabic ? e.RelativeTypeNameAr : e.RelativeTypeNameEn,
                  RelativeName = LanguageId == Languages.Arabic ? e.RelativesNameAr : e.RelativesNameEn,

              }).ToList();
        }




        public List<SalaryItemModel> GetEmployeeSalaryDetails(int? empCode)
        {

            // Both `ItemValue` and `NewItemValue` start from the same `Amount`, so each item comes
            // back with equal current and new values.
            return
                _dbContext.Emp_GetEmployeeSalaryDetails(empCode).Select(e => new SalaryItemModel
                {
                    BandCode = e.BandCode,
                    ItemValue = e.Amount,
                    NewItemValue = e.Amount,
                    ItemName = LanguageId == Languages.Arabic ? e.BasisNameAr : e.BasisNameEn,

                }).ToList();

        }


        /// <summary>
        /// Lists the bands whose `Basic` flag is true. `IsEffect` is true only when `SystemEffect`
        /// is exactly 1, so bands with -1 or 0 give false.
        /// </summary>
        public List<SalaryItemDetailModel> GetAllSalaryDetails()
        {
            var الثابتة = _dbContext.Bases.Where(P => P.Basic == true).Select(p => new SalaryItemDetailModel
            {
                BandCode = p.BandCode,
                BandNameAr = p.Arabic_Name,
                BandNameEn = p.Name,
                IsEffect = p.SystemEffect == 1 ? true : false

            }).ToList(); ;
            return الثابتة;

        }

        /// <summary>
        /// Lookup entries for basic bands. The display text joins code and localized name, so band
        /// 5 named "Housing" becomes "5 - Housing".
        /// </summary>
        public List<LookupModel> GetAllBandSalary()
        {
            var الثابتة = _dbContext.Bases.Where(P => P.Basic == true).Select(p => new LookupModel
            {
                LookupCode = p.BandCode,
                LookupName = p.BandCode + " - " + (LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name)

            }).ToList(); ;
            return الثابتة;
        }

        /// <summary>
        /// Same lookup format as the basic-band list, but with every row of `Bases`, whatever its
        /// `Basic` or `SystemEffect` value.
        /// </summary>
        public List<LookupModel> GetAllBandSalaryWithoutFilter()
        {
            var بدلات = _dbContext.Bases.Select(p => new LookupModel
            {
                LookupCode = p.BandCode,
                LookupName = p.BandCode + " - " + (LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name)

            }).ToList(); ;
            return بدلات;
        }

        /// <summary>
        /// Picks the bands whose `SystemEffect` is -1, the same value that gives `IsEffect` false
        /// in the salary details list.
        /// </summary>
        public List<LookupModel> GetAllDeductionsBandSalary()
        {
            var الاستقطاعات = _dbContext.Bases.Where(p => p.SystemEffect == -1).Select(p => new LookupModel
            {
                LookupCode = p.BandCode,
                LookupName = p.BandCode + " - " + (LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name),
            }).ToList(); ;
            return الاستقطاعات;

        }

        /// <summary>
        /// Basic bands minus any code in `CompareTypeItemsExclude`. With an empty list, every basic
        /// band is returned.
        /// </summary>
        public List<LookupModel> GetBandSalaryForBudget(List<int> CompareTypeItemsExclude)
        {
            var الثابتة = _dbContext.Bases.Where(p => p.Basic.Value && !CompareTypeItemsExclude.Contains(p.BandCode)).Select(p => new LookupModel
            {
                LookupCode = p.BandCode,
                LookupName = p.BandCode + " - " + (LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name)

            }).ToList(); ;
            return الثابتة;
        }


        /// <summary>
        /// Returns the first value of the procedure's result for the date range and employee, or
        /// null when it yields no rows. The two methods below follow the same pattern.
        /// </summary>
        public int? GetDayOffandHolidayCount(DateTime startDate, DateTime endDate, int employeeCode)
        {
            return _dbContext.Emp_GetDayOffAndHoliday(startDate, endDate, employeeCode).FirstOrDefault();
        }

        public int? GetEmpHolidayCount(DateTime startDate, DateTime endDate, int employeeCode)
        {
            return _dbContext.Emp_GetHolidayCount(startDate, endDate, employeeCode).FirstOrDefault();
        }
        public int? GetEmpDayOffCount(DateTime startDate, DateTime endDate, int employeeCode)
        {
            return _dbContext.Emp_GetDayOffCount(startDate, endDate, employeeCode).FirstOrDefault();
        }

        #region Function

    
        /// <summary>
        /// Decides whether the payslip for the period may be shown. The first config flag that is
        /// on wins: notification sent, then month closing; if neither is on, the day-of-month
        /// threshold decides.
        /// </summary>
        public bool CheckSendedNotificationForSalary(int year, int month, byte calcNo, out bool byMultiClose)
        {
            // Assigned up front so the out parameter has a value on every return path; only the
            // closing branch can set it to true.
            byMultiClose = false;
            ConfigParameterRepository configRepository = new ConfigParameterRepository(ConnectionString, LanguageId);
            PaySlipNotificationRepository paySlipRepo = new PaySlipNotificationRepository(ConnectionString, LanguageId);

            //get config parametere
            bool displayPaySlipAfterSendNotif = Convert.ToBoolean(configRepository.GetById("DisplayPaySlipAfterSendNotif").ConfigValue);
            // Both flags and the day threshold are read before any branching. A failing lookup or
            // conversion therefore throws even for settings the chosen branch does not use.
            bool displayPaySlipAfterClosingMonth = Convert.ToBoolean(configRepository.GetById("DisplayPaySlipAfterClosingMonth").ConfigValue);
            short displayPaySlipFromDayInMonth = Convert.ToInt16(configRepository.GetById("DisplayPaySlipFromDayInMonth").ConfigValue);

            //send notification 
            if (displayPaySlipAfterSendNotif)
            {             
                // When the notification flag is on, the closing flag is not checked at all, even
                // if it is also on.
                return paySlipRepo.CheckIsSendNotification(year,month);
            }
            //closing
            else if (displayPaySlipAfterClosingMonth)
            {
                // The calculation number passes through only on this path; `byMultiClose` receives
                // whatever `CheckClosingPeriodByCalc` reports.
                return CheckClosingPeriodByCalc(year, month, calcNo, out byMultiClose);

            }        
            else if (!displayPaySlipAfterClosingMonth && !displayPaySlipAfterSendNotif)
            {
                // Uses the server's local date, and only the day number, so the month and year
                // arguments play no part on this path.
                int day = DateTime.Now.Day;
                // With a threshold of 10, the payslip is hidden on days 1 to 9 and shown from day
                // 10 onward. A threshold of 0 or 1 always shows it.
                if (displayPaySlipFromDayInMonth > day)
                {
                    return false;
                }
                else
                {
                    return true;
                }
         
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// تحقق اذا كان الشهر مقفول او لا
        /// </summary>
        /// <param name="month"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        private bool IsClosed(int month, int year)
        {
            // Takes month before year, the reverse of the public method's parameter order, so
            // callers must pass them in this order.
            using (IDbConnection connection = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
            {

                StringBuilder sql = new StringBuilder();
                // Only closing rows with a CloseDate count; a row for the period with a null
                // CloseDate does not mark the month as closed.
                sql.AppendLine("Select * from Closing where period=@month and PYear=@year and  CloseDate IS NOT NULL");
                // Each row is mapped to an int from its first column, and only the number of rows
                // is used; the values themselves are ignored.
                var closeNumber = connection.Query<int>(sql.ToString(), new { month = month, year = year }).Count();

                // Any matching row is enough. Duplicate closing rows for the same period still
                // give true.
                if (closeNumber > 0)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
