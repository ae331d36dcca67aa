/*
 * Adds employee queries to the repository: employee lists filtered by tasks and status, a
 * manager's direct team, and a calendar of team birthdays and holidays. It also fetches one
 * employee's report rows: contracts, promotions, health card, insurance, qualifications and time
 * permissions. The list and team queries use LINQ over dbContext and _dbContext. The report
 * queries build SQL text with StringBuilder and run it through Dapper on a new SqlConnection that
 * each call opens and disposes. Most report methods catch every exception and return an empty or
 * partly filled result instead of throwing. Names come back in Arabic or English according to
 * LanguageId.
 */
using BLL.Base;
using BLL.Common;
using DAL.Base45;
using DAL.Personal;
using Models.Base;
using Models.Common;
using Models.Personal;
using DALTATOArchitectureBase.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using System.Text;

namespace BLL.Personal
{
    public partial class EmployeeRepository : BaseRepository, IRepository<EmployeeModel, int>, IDisposable
    {
        /// <summary>
        /// Returns the employees in userEmployee that either have tasks (empNotTask false) or have
        /// none (empNotTask true), optionally limited by task date, active status, department and
        /// section. Each result carries only the code and display names.
        /// </summary>
        public List<Models.Personal.EmployeeModel> GetEmployeesHaveTasks(List<int> userEmployee,
            string country, bool active, string departmentCode, string sectionCode,
            bool empNotTask, DateTime? taskDate)
        {
            // Loads every HRStatusCode marked HRActive=1 on each call. The list is used only when
            // active is true and country is not "EG".
            List<int> statusList = new List<int>();
            // اذا كانت الطلبات للموظفين في الحالة النشطة
            using (IDbConnection conn = new SqlConnection(ConnectionString))
            {
                statusList = conn.Query<int>($"SELECT HRStatusCode from HRStatus where HRActive=1").ToList();
            }
            
            DateTime todayDate = DateTime.Today.Date;

            // Employee codes that appear on any task. When taskDate is null the date filter is
            // skipped, so tasks of every date count. Duplicate codes don't matter because the list
            // is only used with Contains.
            List<int?> listEmployeeCodeHaveTasks = dbContext.Tasks
                .WhereIf(taskDate.HasValue, x => x.Date == taskDate).Select(p => p.EmployeeCode).ToList();

            // Filters run in this order: the caller's allowed codes, task presence or absence, the
            // status rule (Active == 1 for country "EG", otherwise an HRStatusCode from
            // statusList), then resignation date against today. Only an empty string skips the
            // department or section filter. A null code does not count as empty here and is
            // compared as a value.
            return (from s in _dbContext.Employees.Where(p => userEmployee.Contains(p.EmployeeCode))
                        .WhereIf(!empNotTask, p => listEmployeeCodeHaveTasks.Contains(p.EmployeeCode))
                         .WhereIf(empNotTask, p => !listEmployeeCodeHaveTasks.Contains(p.EmployeeCode))
                         .WhereIf(active, p => country == "EG" ? p.Active == 1 : statusList.Contains(p.HRStatusCode.Value))
                         .WhereIf(active, p => p.ResignationDate >= todayDate)  //المستعالة النشطة
                          .WhereIf(!active, p => p.ResignationDate == null || p.ResignationDate <= todayDate)
                        .WhereIf(departmentCode != "", d => d.DepartmentCode == departmentCode)
                        .WhereIf(sectionCode != "", s => s.SectionCode == sectionCode)
                    select new EmployeeModel()
                    {
                        // Each display name is prefixed with the code. For example, code 105 with
                        // Name N gives "105 - N". UserFullName takes the Arabic form when
                        // LanguageId is Arabic and the English form otherwise.
                        EmployeeCode = s.EmployeeCode,
                        Name = s.EmployeeCode + " - " + s.Name,
                        Arabic_Name = s.EmployeeCode + " - " + s.Arabic_Name,
                        UserFullName = LanguageId == Languages.Arabic
                                    ? s.EmployeeCode + " - " + s.Arabic_Name : s.EmployeeCode + " - " + s.Name
                    }).ToList();
        }

        /// <summary>
        /// Builds the direct team of a manager in two steps. It takes the codes from
        /// EmployeesExtend rows whose ManagerCode equals employeeCode, then loads those employees.
        /// Only one level of reporting is followed. A manager with no reports gets an empty list.
        /// </summary>
        public List<EmployeeModel> GetTeamWork(int employeeCode)
        {

            var listEmployeeCodes = dbContext.EmployeesExtend.Where(p => p.ManagerCode == employeeCode).Select(p => p.EmployeeExtendCode).ToList();

            var listEmployees = _dbContext.Employees.Where(p => listEmployeeCodes.Contains(p.EmployeeCode)).Select(p =>
                  new EmployeeModel()
                  {
                      EmployeeCode = p.EmployeeCode,
                      Name = p.EmployeeCode + " - " + p.Name,
                      Arabic_Name = p.EmployeeCode + " - " + p.Arabic_Name,
                      UserFullName = LanguageId == Languages.Arabic
                                    ? p.EmployeeCode + " - " + p.Arabic_Name : p.EmployeeCode + " - " + p.Name,
                      Mobile = p.Mobile,
                      EMail = p.EMail,
                      PositionCode = p.PositionCode,
                      BirthDate = p.BirthDate
                  }
                ).ToList();

            // Position names are loaded in one query for all team members and then matched in
            // memory. This avoids one lookup per employee.
            var listPositionsCodes = listEmployees.Select(x => x.PositionCode).ToList();
            var listPositions = _dbContext.Positions.Where(p => listPositionsCodes.Contains(p.PositionCode)).ToList();

            listEmployees.ForEach(p =>
            {
                // FirstOrDefault returns null when an employee's PositionCode has no matching row
                // in Positions. In that case PositionName is left null.
                p.PositionName = LanguageId == Languages.Arabic
                      ? listPositions.FirstOrDefault(x => x.PositionCode == p.PositionCode)?.Arabic_Name
                      : listPositions.FirstOrDefault(x => x.PositionCode == p.PositionCode)?.Name;
            });

            return listEmployees;
        }

        /// <summary>
        /// Builds calendar events: one "Green" all-day event per team member's birthday, followed
        /// by one "Holiday" event for each row in HolidaysMap. Start and End are the same day in
        /// both cases.
        /// </summary>
        public List<EventModel> GetTeamWorkEvents(int employeeCode)
        {
            // Shifts the birth date by (current year minus birth year) years, so it lands on the
            // same month and day this year. A February 29 birthday becomes February 28 in a
            // non-leap year. A null BirthDate becomes DateTime.MinValue (year 1), so the event
            // falls on January 1 of the current year.
            var events = GetTeamWork(employeeCode).Select(p => new EventModel()
            {
                Title = p.UserFullName,
                Start = p.BirthDate.GetValueOrDefault()
                        .AddYears(DateTime.Today.Year - p.BirthDate.GetValueOrDefault().Year),
                End = p.BirthDate.GetValueOrDefault()
                        .AddYears(DateTime.Today.Year - p.BirthDate.GetValueOrDefault().Year),
                IsAllDay = true,
                Color = "Green"
            }
                ).ToList();

            // Reads every holiday row with no year or team filter. It uses the config connection
            // string rather than ConnectionString. A null DayDate becomes DateTime.MinValue.
            var holidays = DapperDataLayer.Query<HolidaysMapModel>(CommonFunctions.GetConnectionStringByConfig(),
                    "SELECT * FROM HolidaysMap", null);
            events.AddRange(holidays.Select(p => new EventModel()
            {
                Title = LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name,
                Start = p.DayDate.GetValueOrDefault(),
                End = p.DayDate.GetValueOrDefault(),
                IsAllDay = true,
                Color = "Holiday"
            }));

            return events;
        }


        #region Reports
        /// <summary>
        /// Returns the employee's main contract from Employees, followed by each sub-contract from
        /// EmployeesSubContracts, all mapped to the same view type. The main rows always come first
        /// because the sub-contract rows are appended after them.
        /// </summary>
        public List<EmployeesSubContractsView> GetAllEmployeesSubContractsView(int? EmployeeCode, bool financialAuthority = true)
        {
            List<EmployeesSubContractsView> result = new List<EmployeesSubContractsView>();
            // If the sub-contract query throws, the catch returns whatever main-contract rows were
            // already read. If the first query throws, the result is an empty list.
            try
            {
                using (IDbConnection conn = new SqlConnection(ConnectionString))
                {
                    StringBuilder toSqlMainContract = new StringBuilder();
                    StringBuilder toSqlSubContract = new StringBuilder();

                    toSqlMainContract.AppendLine("SELECT Employee.Name as Employee_NameEN,Employee.Arabic_Name as Employee_NameAR,");
                    toSqlMainContract.AppendLine("Employee.ContractDate as ContractDate,Employee.ContractExpireDate as ContractExpireDate,");
                    // Amount is selected only when financialAuthority is true, so without it
                    // Amount keeps its default. The trailing comma keeps the column list valid in
                    // both cases because more columns always follow.
                    if (financialAuthority) { toSqlMainContract.AppendLine("Employee.TotalSalary as Amount, "); }


                    toSqlMainContract.AppendLine("CostCenter.Name as CostCenterNameEN,CostCenter.Arabic_Name as CostCenterNameAR,");
                    toSqlMainContract.AppendLine("Cont.Name as Contract_NameEN,Cont.Arabic_Name as Contract_NameAR,Cont.ContractCode as ContractCode,");
                    toSqlMainContract.AppendLine("Section.Name as Section_NameEN,Section.Arabic_Name as Section_NameAR,");
                    toSqlMainContract.AppendLine("Position.Name as Position_NameEN,Position.Arabic_Name as Position_NameAR,");
                    toSqlMainContract.AppendLine("Currencie.Name as Currencie_NameEN,Currencie.Arabic_Name as Currencie_NameAR,");
                    toSqlMainContract.AppendLine("empMang.Name as Mangar_NameEN,empMang.Arabic_Name as  Mangar_NameAR,");
                    toSqlMainContract.AppendLine("ContractGroup.Name as ConGr_NameEN,ContractGroup.Arabic_Name as  ConGr_NameAR");

                    toSqlMainContract.AppendLine("FROM Employees Employee");
                    // The joins to Contract, Sections, Positions and EmployeesExtend are INNER, so
                    // an employee missing any of these rows gets no main-contract row. The
                    // remaining LEFT joins only leave their name columns null.
                    toSqlMainContract.AppendLine("INNER JOIN Contract Cont ON Employee.ContractCode = Cont.ContractCode");
                    toSqlMainContract.AppendLine("INNER JOIN Sections Section ON Employee.SectionCode = Section.SectionCode");
                    toSqlMainContract.AppendLine("INNER JOIN Positions Position ON Employee.PositionCode = Position.PositionCode");
                    toSqlMainContract.AppendLine("left JOIN Currencies Currencie ON Employee.CurrencyCode = Currencie.CurrencyCode");
                    toSqlMainContract.AppendLine("INNER JOIN EmployeesExtend EmployeesExtend ON EmployeesExtend.EmployeeExtendCode = Employee.EmployeeCode");
                    toSqlMainContract.AppendLine("left JOIN Employees as empMang ON empMang.EmployeeCode = EmployeesExtend.ManagerCode");
                    toSqlMainContract.AppendLine("left JOIN SubContractGroups as ContractGroup ON ContractGroup.SubContractGroupCode = Cont.ContractGroupCode");
                    toSqlMainContract.AppendLine("left JOIN CostCenter as CostCenter ON CostCenter.CostCenter = Employee.CostCenter");


                    toSqlMainContract.AppendLine("WHERE Employee.EmployeeCode=@EmployeeCode");

                    // The main-contract rows seed result, and the sub-contract rows are added to
                    // the same list below.
                    result = conn.Query<EmployeesSubContractsView>(toSqlMainContract.ToString(), new { EmployeeCode = EmployeeCode }).ToList();
                    toSqlSubContract.AppendLine("SELECT EmSub.SubContractDate as ContractDate,EmSub.SubContractExpireDate as ContractExpireDate,");
                    // Same rule as the main query: without financialAuthority the Amount column is
                    // left out and stays at its default.
                    if (financialAuthority) { toSqlSubContract.AppendLine("EmSub.Amount as Amount,"); }


                    toSqlSubContract.AppendLine("SubConGr.Name as ConGr_NameEN,SubConGr.Arabic_Name as ConGr_NameAR,");
                    toSqlSubContract.AppendLine("Cont.Name as Contract_NameEN,Cont.Arabic_Name as Contract_NameAR,Cont.ContractCode as ContractCode,");
                    toSqlSubContract.AppendLine("Section.Name as Section_NameEN,Section.Arabic_Name as Section_NameAR,");
                    toSqlSubContract.AppendLine("Position.Name as Position_NameEN,Position.Arabic_Name as Position_NameAR,");
                    toSqlSubContract.AppendLine("Currencie.Name as Currencie_NameEN,Currencie.Arabic_Name as Currencie_NameAR,");
                    toSqlSubContract.AppendLine("Employee.Name as Employee_NameEN,Employee.Arabic_Name as Employee_NameAR,");
                    toSqlSubContract.AppendLine("CostCenter.Name as CostCenterNameEN,CostCenter.Arabic_Name as CostCenterNameAR,");
                    toSqlSubContract.AppendLine("manger.Name as Mangar_NameEN,manger.Arabic_Name as Mangar_NameAR");
                    toSqlSubContract.AppendLine("FROM EmployeesSubContracts EmSub");
                    // Only the Contract join is INNER here. A sub-contract whose contract code has
                    // no Contract row is dropped, while missing section, position, currency,
                    // employee, manager or cost center rows just give null names.
                    toSqlSubContract.AppendLine("INNER JOIN Contract Cont ON EmSub.SubContractCode = Cont.ContractCode");
                    toSqlSubContract.AppendLine("left JOIN SubContractGroups SubConGr ON EmSub.SubContractGroupCode = SubConGr.SubContractGroupCode");
                    toSqlSubContract.AppendLine("left JOIN Sections Section ON EmSub.SectionCode = Section.SectionCode");
                    toSqlSubContract.AppendLine("left JOIN Positions Position ON EmSub.SubContractPositionCode = Position.PositionCode");
                    toSqlSubContract.AppendLine("left JOIN Currencies Currencie ON EmSub.CurrencyCode = Currencie.CurrencyCode");
                    toSqlSubContract.AppendLine("left JOIN Employees Employee ON EmSub.EmployeeCode = Employee.EmployeeCode");
                    toSqlSubContract.AppendLine("left JOIN Employees manger ON EmSub.ManagerCode = manger.EmployeeCode");
                    toSqlSubContract.AppendLine("left JOIN CostCenter as CostCenter ON CostCenter.CostCenter = EmSub.CostCenter");

                    toSqlSubContract.AppendLine("WHERE EmSub.EmployeeCode=@EmployeeCode");

                    var result1 = conn.Query<EmployeesSubContractsView>(toSqlSubContract.ToString(), new { EmployeeCode = EmployeeCode }).ToList();
                    result.AddRange(result1);
                }
            }
            catch (Exception)
            {
                return result;
            }
            return result;
        }


        /// <summary>
        /// Returns the promotion history of one employee with old and new section, position and
        /// location names. Salaries are included only when financialAuthority is true; otherwise
        /// OldSalary and NewSalary keep their defaults.
        /// </summary>
        public List<EmployeesPromotionsView> GetEmployeesPromotionView(int? EmployeeCode, bool financialAuthority)
        {
            try
            {
                using (IDbConnection conn = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    StringBuilder toSql = new StringBuilder();

                    toSql.AppendLine("SELECT Promotion.PromotionDate , Promotion.OldLevel ,Promotion.NewLevel,");
                    if (financialAuthority) { toSql.AppendLine("Promotion.OldSalary , Promotion.NewSalary ,"); }


                    toSql.AppendLine("OldSection.Name as OldSection_NameEN,OldSection.Arabic_Name as OldSection_NameAR,");
                    toSql.AppendLine("NewSection.Name as NewSection_NameEN,NewSection.Arabic_Name as NewSection_NameAR,");
                    toSql.AppendLine("OldPosition.Name as OldPosition_NameEN,OldPosition.Arabic_Name as OldPosition_NameAR,");
                    toSql.AppendLine("NewPosition.Name as NewPosition_NameEN,NewPosition.Arabic_Name as NewPosition_NameAR,");
                    toSql.AppendLine("OldLocation.Name as OldLocation_NameEN ,OldLocation.Arabic_Name as OldLocation_NameAR,");
                    toSql.AppendLine("NewLocation.Name as NewLocation_NameEN ,NewLocation.Arabic_Name as NewLocation_NameAR");


                    toSql.AppendLine("FROM Promotions Promotion");
                    // All six joins are INNER, so a promotion whose old or new section, position
                    // or location has no matching row is left out of the result.
                    toSql.AppendLine("INNER JOIN Sections OldSection ON Promotion.OldSection = OldSection.SectionCode");
                    toSql.AppendLine("INNER JOIN Sections NewSection ON Promotion.NewSection = NewSection.SectionCode");
                    toSql.AppendLine("INNER JOIN Positions NewPosition ON Promotion.NewPosition = NewPosition.PositionCode");
                    toSql.AppendLine("INNER JOIN Positions OldPosition ON Promotion.OldPosition = OldPosition.PositionCode");
                    toSql.AppendLine("INNER JOIN Location OldLocation ON Promotion.OldLocation = OldLocation.LocationCode");
                    toSql.AppendLine("INNER JOIN Location NewLocation ON Promotion.NewLocation = NewLocation.LocationCode");

                    toSql.AppendLine("WHERE Promotion.EmployeeCode=@EmployeeCode");

                    return conn.Query<EmployeesPromotionsView>(toSql.ToString(), new { EmployeeCode = EmployeeCode }).ToList();
                }
            }
            catch (Exception)
            {
                // Any failure, including a connection error, yields an empty list, so callers
                // cannot tell an error from an employee with no promotions.
                return new List<EmployeesPromotionsView>();

            }


        }

        /// <summary>
        /// Returns the first HealthCard row for the employee, or null when there is none. On an
        /// exception it returns a new, empty HealthCardModel instead.
        /// </summary>
        public HealthCardModel GetEmployeeHealthCard(int? EmployeeCode)
        {
            try
            {
                using (IDbConnection conn = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    StringBuilder toSql = new StringBuilder();


                    toSql.AppendLine("SELECT EmployeeCode,CardNumber,IssueDate,ExpireDate,IssuePlace");
                    toSql.AppendLine("From HealthCard");
                    toSql.AppendLine("WHERE EmployeeCode=@EmployeeCode");

                    return conn.Query<HealthCardModel>(toSql.ToString(), new { EmployeeCode = EmployeeCode }).FirstOrDefault();
                }
            }
            catch (Exception)
            {
                return new HealthCardModel();

            }
        }



        /// <summary>
        /// Returns the first comprehensive health insurance row for the employee, together with its
        /// type names. The plain join is an inner join, so a row whose type code has no matching
        /// type is not returned. Like the health card lookup, no row gives null while an exception
        /// gives an empty model.
        /// </summary>
        public ComprehensiveHealthInsuranceModel GetComprehensiveHealthInsuranceData(int? EmployeeCode)
        {
            try
            {
                using (IDbConnection conn = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    StringBuilder toSql = new StringBuilder();


                    toSql.AppendLine("select HealthInsurance.EmployeeCode ,HealthInsurance.ComprehensiveHealthInsuranceTypeCode,");
                    toSql.AppendLine("HealthInsurance.ComprehensiveHealthInsuranceSalary,HealthInsurance.ComprehensiveHealthInsuranceCompanyShare,");
                    toSql.AppendLine("HealthInsurance.ComprehensiveHealthInsuranceEmployeeShare,HealthInsurance.ComprehensiveHealthInsuranceWifeShare,");
                    toSql.AppendLine("HealthInsurance.ComprehensiveHealthInsuranceDependentsShare,HealthInsurance.ComprehensiveHealthInsuranceIssueDate,");
                    toSql.AppendLine("HealthInsurance.ComprehensiveHealthInsuranceIDNumber,HealthInsurance.ComprehensiveHealthInsuranceIssuePlace,");
                    toSql.AppendLine("InsuranceType.Name as InsuranceTypeName,InsuranceType.Arabic_Name as InsuranceTypeArabic_Name");
                    toSql.AppendLine("from EmployeeComprehensiveHealthInsurance HealthInsurance ");
                    toSql.AppendLine("join ComprehensiveHealthInsuranceTypes  InsuranceType on  InsuranceType.ComprehensiveHealthInsuranceTypeCode=HealthInsurance.ComprehensiveHealthInsuranceTypeCode");
                    toSql.AppendLine("WHERE EmployeeCode=@EmployeeCode");

                    return conn.Query<ComprehensiveHealthInsuranceModel>(toSql.ToString(), new { EmployeeCode = EmployeeCode }).FirstOrDefault();
                }
            }
            catch (Exception)
            {
                return new ComprehensiveHealthInsuranceModel();

            }
        }

        /// <summary>
        /// Returns the employee's education rows with university, faculty, qualification,
        /// specialization and grade names. The source table and extra columns depend on the payroll
        /// setting.
        /// </summary>
        public List<EmployeesQualificationsView> GetEmployeesQualificationView(int? EmployeeCode)
        {
            // The config lookup and the conversion of its value sit outside the try block. An
            // exception there reaches the caller instead of producing an empty list.
            var config = (new ConfigParameterRepository(ConnectionString, LanguageId)).GetById("QualificationsRead");

            // Payroll mode needs both conditions: the QualificationsRead value must equal
            // ReadingFromEnum.PayRoll, and CommonFunctions.IsReadFromPayRoll() must return true.
            // If either fails, the query reads EmployeeEducationData.
            var readFromPayRoll = Convert.ToInt32(config.ConfigValue) == (int)ReadingFromEnum.PayRoll && CommonFunctions.IsReadFromPayRoll();

            try
            {
                using (IDbConnection conn = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    StringBuilder toSql = new StringBuilder();

                    toSql.AppendLine("SELECT");
                    toSql.AppendLine("University.Name as University_NameEN,University.Arabic_Name as University_NameAR,");
                    toSql.AppendLine("Faculty.Name as Faculty_NameEN,Faculty.Arabic_Name as Faculty_NameAR,");
                    toSql.AppendLine("Qualification.Name as Qualification_NameEN,Qualification.Arabic_Name as Qualification_NameAR,");
                    toSql.AppendLine("Specialization.Name as Specialization_NameEN ,Specialization.Arabic_Name as Specialization_NameAR,");
                    toSql.AppendLine("Grade.Name as Grade_NameEN ,Grade.Arabic_Name as Grade_NameAR,");
                    toSql.AppendLine("EmployeeEducation.gradeYear as GradeYear ");
                    // GradeYear is written without a trailing comma, so the payroll-only
                    // FineSpecialization columns begin with their own comma. In payroll mode they
                    // come from EmployeeEducationFullData.
                    if (readFromPayRoll)
                    {
                        toSql.AppendLine(",FineSpecialization.Name as FineSpecialization_NameEN ,FineSpecialization.Arabic_Name as FineSpecialization_NameAR");
                        toSql.AppendLine("FROM EmployeeEducationFullData EmployeeEducation");
                    }
                    else
                    {
                        toSql.AppendLine("FROM EmployeeEducationData EmployeeEducation");
                    }
                    toSql.AppendLine("Left JOIN Universities University ON EmployeeEducation.UniversityCode = University.UniversityCode");
                    toSql.AppendLine("Left JOIN Faculties Faculty ON EmployeeEducation.FacultyCode = Faculty.FacultyCode");
                    toSql.AppendLine("Left JOIN Qualifications Qualification ON EmployeeEducation.QualificationCode = Qualification.QualificationCode");
                    toSql.AppendLine("Left JOIN Specializations Specialization ON EmployeeEducation.SpecializationCode = Specialization.SpecializationCode");
                    toSql.AppendLine("Left JOIN Grades Grade ON EmployeeEducation.GradeCode = Grade.GradeCode");
                    // The FineSpecialization join is added only in payroll mode, matching the
                    // columns above. Otherwise its alias would not exist.
                    if (readFromPayRoll)
                    {
                        toSql.AppendLine("Left JOIN FineSpecializations FineSpecialization ON EmployeeEducation.FineSpecializationCode = FineSpecialization.FineSpecializationCode");

                    }
                    toSql.AppendLine(" WHERE EmployeeEducation.EmployeeCode=@EmployeeCode");

                    return conn.Query<EmployeesQualificationsView>(toSql.ToString(), new { EmployeeCode = EmployeeCode }).ToList();
                }
            }
            catch (Exception)
            {
                return new List<EmployeesQualificationsView>();

            }
        }

        /// <summary>
        /// Returns the employee's time permissions with type and kind names. Optional filters
        /// narrow it to one permission type and one PYear.
        /// </summary>
        public List<EmployeesPermissionsView> GetEmployeesPermissions(int? EmployeeCode, byte? timePermissionTypeCode, int? year)
        {
            try
            {
                using (IDbConnection conn = new SqlConnection(CommonFunctions.GetConnectionStringByConfig()))
                {
                    StringBuilder toSql = new StringBuilder();

                    toSql.AppendLine("SELECT");
                    toSql.AppendLine("TimePermission.PermissionsDate ,TimePermission.TimeFrom ,");
                    toSql.AppendLine("TimePermission.TimeTo ,TimePermission.TotalMinutes,");
                    toSql.AppendLine("PermissionsType.Name as PermissionType_NameEN,PermissionsType.Arabic_Name as PermissionType_NameAR,");
                    toSql.AppendLine("PermissionsKind.Name as PermissionsKind_NameEN,PermissionsKind.Arabic_Name as PermissionsKind_NameAR,Reason");
                    toSql.AppendLine("FROM TimePermissions TimePermission");
                    toSql.AppendLine("INNER JOIN TimePermissionsTypes PermissionsType ON TimePermission.TimePermissionCode = PermissionsType.TimePermissionCode");
                    // The kind name is found by joining on the ComeLateOrOutEarly value. As with
                    // the type join, a permission whose value has no matching row is dropped.
                    toSql.AppendLine("INNER JOIN TimePermissionsKinds PermissionsKind ON TimePermission.ComeLateOrOutEarly = PermissionsKind.ComeLateOrOutEarly");

                    // The trailing space here and the leading space before the year condition keep
                    // the appended clauses separated in the SQL text.
                    toSql.AppendLine("WHERE TimePermission.EmployeeCode=@EmployeeCode ");
                    if (timePermissionTypeCode.HasValue) toSql.AppendLine("and TimePermission.TimePermissionCode=@TimePermissionCode");
                    if (year.HasValue) toSql.AppendLine($" and  TimePermission.PYear=@year");

                    // Both optional parameters are always passed. SQL Server ignores the ones the
                    // text doesn't reference when their filter was not appended.
                    return conn.Query<EmployeesPermissionsView>(toSql.ToString(), new { EmployeeCode = EmployeeCode, TimePermissionCode = timePermissionTypeCode, year = year }).ToList();
                }
            }
            catch (Exception)
            {
                return new List<EmployeesPermissionsView>();

            }
        }

        #endregion

        /// <summary>
        /// True when at least one SecurityUsers row of type HrManger is linked to this employee
        /// code.
        /// </summary>
        public bool IsHrManger(int employeeCode)
        {
            return _dbContext.SecurityUsers.Any(w => w.UserTypeCode == UserTypes.HrManger && w.EmployeeCode == employeeCode);
        }

        /// <summary>
        /// Returns only code, position, section, level, hiring dates, location and currency for the
        /// given codes, with no names. Codes without an employee row are skipped, and an empty
        /// input list gives an empty result.
        /// </summary>
        public List<EmployeeModel> GetEmployeesByEmpCodesList(List<int> empList)
        {
            return _dbContext.Employees.Where(p => empList.Contains(p.EmployeeCode))
                .Select(s => new EmployeeModel()
                {
                    EmployeeCode = s.EmployeeCode,
                    PositionCode = s.PositionCode,
                    SectionCode = s.SectionCode,
                    LevelCode = s.LevelCode,
                    HiringDate = s.HiringDate,
                    HiringDateHijri = s.HiringDateHijri,
                    LocationCode = s.LocationCode,
                    CurrencyCode = s.CurrencyCode
                }).ToList();
        }
    }
}
