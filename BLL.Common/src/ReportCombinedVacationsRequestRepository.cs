/*
 * Builds the rows of a combined vacation-request report. GetVacationRequestReportDetails reads the
 * unit number of one request and loads every request row that shares it through
 * GetVacationRequest. It then fills each row with formatted dates and with names looked up from
 * reference tables. It also works out leave balances and, when enabled, the disclaimer and report
 * signature fields. The private helpers each open their own SqlConnection and query it through
 * Dapper, while the public method mostly goes through DataLayer.Query with the inherited
 * ConnectionString. The inherited LanguageId chooses between Arabic and English values, both in C#
 * and inside the SQL, where a language value of 1 picks the Arabic columns.
 */
using BLL.Base;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using DataLayer = DAL.Base45.DapperDataLayer;
using DataAccess = System.Data.SqlClient;
using System.Drawing;
using Models.Base;
using System.Text;
using AutoMapper;
using DAL.WorkFlow;
using Dapper;
using Models.WorkFlow;
namespace BLL.Common
{
    /// <summary>
    /// Represents the Buisness Layer of dbo.WF_VacationRequest
    /// </summary>
    public class ReportCombinedVacationsRequestRepository : BaseRepository
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ReportCombinedVacationsRequestRepository class.
        /// </summary>
        /// <param name="connectionString">Connection String to database.</param>
        /// <param name="languageId">The entities' language.</param>
        public ReportCombinedVacationsRequestRepository(string connectionString, Languages languageId)
            : base(connectionString, languageId)
        {

        }

        #endregion

        #region Methods

        /// <summary>
        /// to get Vacation Request
        /// </summary>
        /// <param name="id"> VacationRequestId </param>
        /// <returns></returns>
        public List<Models.WorkFlow.VacationRequestReportModel> GetVacationRequestReportDetails(long id)
        {
            // The unit number groups requests together, so the report can combine several
            // requests. When no request has this id, FirstOrDefault yields 0 and the next call
            // searches for unit number 0.
            var unitNumber = DataLayer.Query<double>(ConnectionString, $"select unitNumber from WF_VacationRequest where VacationRequestId = {id}", null).FirstOrDefault();
            // The returned list is the same list that is filled in below and returned at the end.
            // Rows are changed in place rather than copied.
            var vacationDetails = GetVacationRequest(unitNumber);

            foreach (var vc in vacationDetails)
            {
                if (vc != null)
                {
                    // The display name is picked from the two columns read in GetVacationRequest.
                    // Any language other than Arabic falls back to the English name.
                    vc.EmployeeName = LanguageId == Languages.Arabic ? vc.EmployeeNameAR : vc.EmployeeNameEN;
            

                    // PostingDate is taken from the vacation start date, not from AddDate. In a
                    // custom .NET format the "/" is replaced by the current culture's date
                    // separator, so the output follows the thread culture.
                    vc.PostingDate = vc.VacationFromDate.Date.ToString("dd/MM/yyyy");
                    // The return date is the day after the last vacation day. For example, a
                    // vacation whose last day is the 14th returns on the 15th, and AddDays rolls
                    // correctly over month and year ends.
                    vc.ReturnDate = vc.VacationToDate.Date.AddDays(1).ToString("dd/MM/yyyy");
                    vc.FromDate = vc.VacationFromDate.Date.ToString("dd/MM/yyyy");
                    vc.ToDate = vc.VacationToDate.Date.ToString("dd/MM/yyyy");
                       vc.AddDateEn = vc.AddDate.Date.ToString("dd/MM/yyyy");

                    // The AR variants repeat the same dates in year-first order, with the return
                    // date again one day after VacationToDate.
                    vc.ReturnDateAR = vc.VacationToDate.Date.AddDays(1).ToString("yyyy/MM/dd");
                    vc.FromDateAR = vc.VacationFromDate.Date.ToString("yyyy/MM/dd");
                    vc.ToDateAR = vc.VacationToDate.Date.ToString("yyyy/MM/dd");
                    
                     vc.AddDateAR = vc.AddDate.Date.ToString("yyyy/MM/dd");
                    // HiringDate and ContractExpireDate are nullable. When a value is absent, its
                    // string fields are left unassigned instead of being formatted.
                    if (vc.HiringDate != null)
                    {
                        vc.HiringDateStr = vc.HiringDate.Value.Date.ToString("dd/MM/yyyy");
                        vc.HiringDateStrAR = vc.HiringDate.Value.Date.ToString("yyyy/MM/dd");
                    }
                    if (vc.ContractExpireDate != null)
                    {
                        vc.ContractExpireDateEn = vc.ContractExpireDate.Value.Date.ToString("dd/MM/yyyy");
                        vc.ContractExpireDateAR = vc.ContractExpireDate.Value.Date.ToString("yyyy/MM/dd");
                    }
                    // The company table is queried again for every row, and only its first row is
                    // used. When the table is empty, CompanyEn and CompanyAr stay unset.
                    var objCompany = DataLayer.Query<DAL.WorkFlow.Company>(ConnectionString, "select * from company", null)
                         .FirstOrDefault();
                    if (objCompany != null)
                    {
                        vc.CompanyEn = objCompany.CompanyName;
                        vc.CompanyAr = objCompany.CompanyArabicName;
                    }
                    // On entry, vc.Position holds the position code, because GetVacationRequest
                    // aliases emp.PositionCode as Position. The lines below overwrite it with the
                    // English name, or with null when no Positions row matches.
                    var position = DataLayer.Query<dynamic>(ConnectionString, "select Arabic_Name,Name from Positions where PositionCode = @PositionCode",
                        new Dictionary<string, object> { { "PositionCode", vc.Position } })
                         .FirstOrDefault();
                    vc.Position = position?.Name;
                    vc.PositionAR = position?.Arabic_Name;
                    // The location code stays in LocationCode, and only the display names are
                    // written to locationEn and locationAr.
                    var location = DataLayer.Query<dynamic>(ConnectionString, "select Arabic_Name,Name from Location where LocationCode = @LocationCode",
                        new Dictionary<string, object> { { "LocationCode", vc.LocationCode } })
                         .FirstOrDefault();
                    vc.locationEn = location?.Name;
                    vc.locationAr = location?.Arabic_Name;
                    // The general type lookup runs only when the employee has a GeneralTypeCode.
                    // The code is written straight into the SQL text rather than passed as a
                    // parameter.
                    if (vc.GeneralTypeCode != null)
                    {
                        var gereralType = DataLayer.Query<dynamic>(ConnectionString, $"select Arabic_Name, Name from GeneralTypes " +
                        $" where GeneralTypeCode = {vc.GeneralTypeCode}", null)
                          .FirstOrDefault();
                        vc.GeneralTypeEn = gereralType?.Name;
                        vc.GeneralTypeAr = gereralType?.Arabic_Name;

                    }

                    // The city lookup is skipped when CityCode is zero or negative, which leaves
                    // Citiy and CitiyAR unset.
                    if (vc.CityCode > 0)
                    {
                        var city = DataLayer.Query<dynamic>(ConnectionString, $"select Arabic_Name,  Name from Cities " +
                        $" where CityCode = {vc.CityCode}", null)
                              .FirstOrDefault();
                        vc.Citiy = city?.Name;
                        vc.CitiyAR = city?.Arabic_Name;
                    }
                    // Department
                    var departmentObject = DataLayer.Query<dynamic>(ConnectionString, "select Arabic_Name,Name, ManagerCode from Departments " +
                       " where DepartmentCode  = @DepartmentCode", new Dictionary<string, object> { { "DepartmentCode", vc.Department } })
                            .FirstOrDefault();
                    // As with Position, vc.Department arrives holding the department code and is
                    // replaced here by the English name. departmentObject is kept because its
                    // ManagerCode is reused later in the disclaimer section.
                    vc.Department = departmentObject?.Name;
                    vc.DepartmentAR = departmentObject?.Arabic_Name;
                    vc.DepartmentName = LanguageId == Languages.Arabic ? vc.DepartmentAR : vc.Department;
                    // Section
                    var section = DataLayer.Query<dynamic>(ConnectionString, "select Arabic_Name, Name from Sections " +
                         " where SectionCode = @SectionCode", new Dictionary<string, object> { { "SectionCode", vc.SectionCode } })
                              .FirstOrDefault();

                    // The section code is read from SectionCode and stays unchanged; only the name
                    // fields are filled.
                    vc.SectionEN = section?.Name;
                    vc.SectionAR = section?.Arabic_Name;
                    vc.SectionName = LanguageId == Languages.Arabic ? vc.SectionAR : vc.SectionEN;

                    // ReplacementEmployeeCode
                    if (vc.ReplacementEmployeeCode > 0)
                    {
                        // The replacement employee is looked up only when a positive code is
                        // stored on the request.
                        var replacementEmployee = DataLayer.Query<DAL.WorkFlow.Employee>(ConnectionString, $"select * from Employees " +
                            $"where employeeCode = {vc.ReplacementEmployeeCode} ", null).FirstOrDefault();
                        vc.ReplacementEmployeeAR = replacementEmployee.Arabic_Name;
                        vc.ReplacementEmployeeEN = replacementEmployee.Name;
                    }

                    // Both helpers are created with English whatever the repository's LanguageId
                    // is. This setting only affects what these helpers produce themselves.
                    ConfigParameterRepository config = new ConfigParameterRepository(ConnectionString, Languages.English);
                    ReportHelperRepository reportHelperRepository = new ReportHelperRepository(ConnectionString, Languages.English);
                    // The collect code comes from the VacationType table. GetVacationCollectCode
                    // returns 0 when the vacation type has no row, and the validity check below
                    // relies on this value.
                    byte vacationCollectCode = GetVacationCollectCode(vc.VacationTypeId);
                    // Four separate due balances are fetched for the employee, one for each of the
                    // type codes 1, 2, 3 and 8. Each call is given the request's add date and its
                    // from and to dates, both Gregorian and Hijri.
                    var annualVacationTotal = reportHelperRepository.GetEmployeeVacationDueSeperated(vc.EmployeeId,
                                   vc.AddDate, vc.AddDateHijri
                                  , 1, vc.VacationFromDate, vc.FromDateHijri, vc.VacationToDate, vc.ToDateHijri);

                    var dayoffVacationTotal = reportHelperRepository.GetEmployeeVacationDueSeperated(vc.EmployeeId,
                                       vc.AddDate, vc.AddDateHijri,
                                       2, vc.VacationFromDate, vc.FromDateHijri, vc.VacationToDate, vc.ToDateHijri);

                    var holidayVacationTotal = reportHelperRepository.GetEmployeeVacationDueSeperated(vc.EmployeeId,
                                vc.AddDate, vc.AddDateHijri,
                                3, vc.VacationFromDate, vc.FromDateHijri, vc.VacationToDate, vc.ToDateHijri);

                    var emiergencyVacationTotal = reportHelperRepository.GetEmployeeVacationDueSeperated(vc.EmployeeId,
                                vc.AddDate, vc.AddDateHijri,
                                8, vc.VacationFromDate, vc.FromDateHijri, vc.VacationToDate, vc.ToDateHijri);


                    // When RemoveDecimalPointVacation is true, each balance is floored on its own
                    // before the sum is taken. For example, 10.6 and 2.7 become 10 and 2, giving a
                    // total of 12, whereas flooring the sum 13.3 would give 13. Otherwise each
                    // value is rounded to three decimals, using Math.Round's default rule of
                    // rounding midpoints to the even digit.
                    if (Convert.ToBoolean(config.GetById("RemoveDecimalPointVacation").ConfigValue))
                    {
                        annualVacationTotal = Math.Floor(annualVacationTotal);
                        dayoffVacationTotal = Math.Floor(dayoffVacationTotal);
                        holidayVacationTotal = Math.Floor(holidayVacationTotal);
                        emiergencyVacationTotal = Math.Floor(emiergencyVacationTotal);
                    }
                    else
                    {
                        annualVacationTotal = Math.Round(annualVacationTotal, 3);
                        dayoffVacationTotal = Math.Round(dayoffVacationTotal, 3);
                        holidayVacationTotal = Math.Round(holidayVacationTotal, 3);
                        emiergencyVacationTotal = Math.Round(emiergencyVacationTotal, 3);
                    }
                    // The balance before the request is the sum of the four balances after the
                    // rounding step above.
                    var vacationBalanceBefore = annualVacationTotal + dayoffVacationTotal +
                       holidayVacationTotal + emiergencyVacationTotal;

                    // daysCount keeps the stored day count, so the reduction below is always taken
                    // from the original value.
                    var daysCount = vc.DaysCount;
                    // check exclude days from annual balance
                    if (Convert.ToBoolean(config.GetById("WFDiscountDayOffAndHolidayFromAnuual").ConfigValue))
                    {
                        // Days are reduced only for vacation types whose collect code is 1. The
                        // number of day-off and holiday days between the from and to dates is
                        // subtracted, and a null count is treated as 0. For example, 10 requested
                        // days that include 3 such days become 7.
                        vacationCollectCode = GetVacationCollectCode(vc.VacationTypeId);
                        if (vacationCollectCode == 1)
                        {
                            vc.DaysCount = daysCount - reportHelperRepository.GetDayOffandHolidayCount(vc.VacationFromDate, vc.VacationToDate, vc.EmployeeId).GetValueOrDefault();
                        }
                    }
                    // BalanceAfter uses DaysCount after any reduction above. Continuing the
                    // example, a balance of 21 before leaves 21 - 7 = 14 after.
                    vc.BalanceBefore = vacationBalanceBefore;
                    vc.BalanceAfter = vacationBalanceBefore - vc.DaysCount;
                    // Any collect code other than 1, 2 or 3 marks the row invalid, including 0
                    // when the vacation type is not found. The flag is never set to true here, so
                    // valid rows keep whatever value the model starts with.
                    if (vacationCollectCode != 1
                       && vacationCollectCode != 2
                       && vacationCollectCode != 3)
                    {
                        vc.isVacationCollectCodeValid = false;
                    }

                    #region Disclaimer Signatures
                    // A single try covers the whole disclaimer block. If any query inside throws,
                    // the remaining signatory fields of this row stay unset. The exception is
                    // discarded and the loop goes on to the report signatures.
                    try
                    {
                        // Signatory names and disclaimer signatures are filled only for requests
                        // that have a disclaimer.
                        if (vc.IsHaveDisclaimer)
                        {
                            // Each signatory is found in two steps: the ManagerCode of a fixed
                            // department, section or location code, and then that employee's
                            // Arabic name. If the first query finds nothing, the code is null and
                            // is formatted as empty text into the following query.
                            var technicalManagerCode =
                               DataLayer.Query<int?>(ConnectionString, "select ManagerCode from Departments " +
                               " where DepartmentCode = '0510'", null)
                                    .FirstOrDefault();
                            // Signatory names are always read from the Arabic_Name column,
                            // whatever LanguageId is.
                            vc.TechnicalAffairsManager = DataLayer.Query<string>(ConnectionString, $"select Arabic_Name from Employees " +
                               $" where EmployeeCode = {technicalManagerCode}", null).FirstOrDefault();
                            var financialManagerCode =
                               DataLayer.Query<int?>(ConnectionString, "select ManagerCode from Departments " +
                               " where DepartmentCode = '0310'", null)
                                    .FirstOrDefault();
                            vc.FinancialManager = DataLayer.Query<string>(ConnectionString, $"select Arabic_Name from Employees " +
                               $" where EmployeeCode = {financialManagerCode}", null).FirstOrDefault();
                            var locationManagerCode =
                               DataLayer.Query<int?>(ConnectionString, "select ManagerCode from Location " +
                               " where LocationCode = 30", null)
                                    .FirstOrDefault();


                            vc.LocationManager30 = DataLayer.Query<string>(ConnectionString, $"select Arabic_Name from Employees " +
                               $" where EmployeeCode = {locationManagerCode}", null).FirstOrDefault();

                            var sectionManagerCode =
                               DataLayer.Query<int?>(ConnectionString, "select ManagerCode from Sections " +
                               " where SectionCode = '011215'", null)
                                    .FirstOrDefault();
                            vc.SectionManagerAc = DataLayer.Query<string>(ConnectionString, $"select Arabic_Name from Employees " +
                               $" where EmployeeCode = {sectionManagerCode}", null).FirstOrDefault();

                            var managerLocation50Code =
                            DataLayer.Query<int?>(ConnectionString, "select ManagerCode from Location " +
                                " where LocationCode = 50", null)
                                 .FirstOrDefault();


                            vc.LocationManager50 = DataLayer.Query<string>(ConnectionString, $"select Arabic_Name from Employees " +
                               $" where EmployeeCode = {managerLocation50Code}", null).FirstOrDefault();

                            var managerAdministrativeCode = DataLayer.Query<int?>(ConnectionString, "select ManagerCode from Departments " +
                                  " where DepartmentCode = '0210'", null)
                                       .FirstOrDefault();
                            vc.AdministrativeAffairsManager = DataLayer.Query<string>(ConnectionString, $"select Arabic_Name from Employees " +
                                  $" where EmployeeCode = {managerAdministrativeCode}", null).FirstOrDefault();

                            var managerServicesSectionCode =
                               DataLayer.Query<int?>(ConnectionString, "select ManagerCode from Sections " +
                               " where SectionCode = '022510'", null)
                                    .FirstOrDefault();
                            vc.SectionServicesManger = DataLayer.Query<string>(ConnectionString, $"select Arabic_Name from Employees " +
                               $" where EmployeeCode = {managerServicesSectionCode}", null).FirstOrDefault();
                            // ResignationReason is cleared to an empty string for disclaimer rows,
                            // so the report gets no null for it.
                            vc.ResignationReason = string.Empty;
                            // The department manager comes from the ManagerCode of the department
                            // looked up earlier for this row, not from a fixed department code.
                            vc.DepartmentManager = DataLayer.Query<string>(ConnectionString, $"select Arabic_Name from Employees " +
                                $" where EmployeeCode = {departmentObject?.ManagerCode}", null).FirstOrDefault();


                           // The disclaimer signatures are keyed by the row's unit number, cast to
                           // int. The cast drops any fractional part of the double.
                           var disclaimerSignatures = GetDisclaimerRequestSignatures((int)vc.UnitNumber);
                            // For each of eight signatories, the employee code is mapped to a
                            // SecurityUserCode, and the first signature made by that user fills
                            // numbered slot n. The slot order is: department manager, technical,
                            // financial, location 30, section, location 50, administrative, and
                            // services section. When no security user exists,
                            // Query<int>.FirstOrDefault yields 0, so only a signature whose
                            // UserCode is 0 would match that slot.
                            if (disclaimerSignatures.Count > 0)
                            {
                                // The employee code is mapped to a login user code because the
                                // disclaimer signatures record UserCode, not EmployeeCode.
                                var departmentUserCode = DataLayer.Query<int>(ConnectionString, $"select SecurityUserCode from SecurityUser " +
                                    $" where EmployeeCode = {departmentObject?.ManagerCode}", null).FirstOrDefault();
                                if (disclaimerSignatures.Any(p => p.UserCode == departmentUserCode))
                                {
                                    // If the same user signed more than once, these lookups all
                                    // take the first matching signature in list order.
                                    vc.DeptManagerSig1 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == departmentUserCode).ApprovalName;
                                    vc.DeptManagerSigDate1 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == departmentUserCode).SignatureDate;
                                    vc.DeptManagerSigNote1 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == departmentUserCode).SignatureComment;
                                }
                                var managerTechnicalUserCode = DataLayer.Query<int>(ConnectionString, $"select SecurityUserCode from SecurityUser " +
                                    $" where EmployeeCode = {technicalManagerCode}", null).FirstOrDefault();

                                if (disclaimerSignatures.Any(p => p.UserCode == managerTechnicalUserCode))
                                {
                                    vc.DeptManagerSig2 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == managerTechnicalUserCode).ApprovalName;
                                    vc.DeptManagerSigDate2 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == managerTechnicalUserCode).SignatureDate;
                                    vc.DeptManagerSigNote2 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == managerTechnicalUserCode).SignatureComment;
                                }
                                var matrixCode = DataLayer.Query<int>(ConnectionString, $"select SecurityUserCode from SecurityUser " +
                                    $" where EmployeeCode = {financialManagerCode}", null).FirstOrDefault();

                                if (disclaimerSignatures.Any(p => p.UserCode == matrixCode))
                                {
                                    vc.DeptManagerSig3 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == matrixCode).ApprovalName;
                                    vc.DeptManagerSigDate3 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == matrixCode).SignatureDate;
                                    vc.DeptManagerSigNote3 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == matrixCode).SignatureComment;
                                }
                                var managerLocationUserCode = DataLayer.Query<int>(ConnectionString, $"select SecurityUserCode from SecurityUser " +
                                    $" where EmployeeCode = {locationManagerCode}", null).FirstOrDefault();

                                if (disclaimerSignatures.Any(p => p.UserCode == managerLocationUserCode))
                                {
                                    vc.DeptManagerSig4 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == managerLocationUserCode).ApprovalName;
                                    vc.DeptManagerSigDate4 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == managerLocationUserCode).SignatureDate;
                                    vc.DeptManagerSigNote4 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == managerLocationUserCode).SignatureComment;
                                }
                                var managerSectionUserCode = DataLayer.Query<int>(ConnectionString, $"select SecurityUserCode from SecurityUser " +
                                    $" where EmployeeCode = {sectionManagerCode}", null).FirstOrDefault();

                                if (disclaimerSignatures.Any(p => p.UserCode == managerSectionUserCode))
                                {
                                    vc.DeptManagerSig5 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == managerSectionUserCode).ApprovalName;
                                    vc.DeptManagerSigDate5 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == managerSectionUserCode).SignatureDate;
                                    vc.DeptManagerSigNote5 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == managerSectionUserCode).SignatureComment;
                                }
                                var managerLocation50UserCode = DataLayer.Query<int>(ConnectionString, $"select SecurityUserCode from SecurityUser " +
                                    $" where EmployeeCode = {managerLocation50Code}", null).FirstOrDefault();

                                if (disclaimerSignatures.Any(p => p.UserCode == managerLocation50UserCode))
                                {
                                    vc.DeptManagerSig6 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == managerLocation50UserCode).ApprovalName;
                                    vc.DeptManagerSigDate6 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == managerLocation50UserCode).SignatureDate;
                                    vc.DeptManagerSigNote6 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == managerLocation50UserCode).SignatureComment;
                                }
                                var managerAdministrativeUserCode = DataLayer.Query<int>(ConnectionString, $"select SecurityUserCode from SecurityUser " +
                                    $" where EmployeeCode = {managerAdministrativeCode}", null).FirstOrDefault();

                                if (disclaimerSignatures.Any(p => p.UserCode == managerAdministrativeUserCode))
                                {
                                    vc.DeptManagerSig7 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == managerAdministrativeUserCode).ApprovalName;
                                    vc.DeptManagerSigDate7 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == managerAdministrativeUserCode).SignatureDate;
                                    vc.DeptManagerSigNote7 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == managerAdministrativeUserCode).SignatureComment;
                                }
                                var managerServicesSectionUserCode = DataLayer.Query<int>(ConnectionString, $"select SecurityUserCode from SecurityUser " +
                                    $" where EmployeeCode = {managerServicesSectionCode}", null).FirstOrDefault();

                                if (disclaimerSignatures.Any(p => p.UserCode == managerServicesSectionUserCode))
                                {
                                    vc.DeptManagerSig8 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == managerServicesSectionUserCode).ApprovalName;
                                    vc.DeptManagerSigDate8 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == managerServicesSectionUserCode).SignatureDate;
                                    vc.DeptManagerSigNote8 = disclaimerSignatures.FirstOrDefault(p => p.UserCode == managerServicesSectionUserCode).SignatureComment;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    #endregion
                    #region Report Signatures
                    // This setting is read straight from the ConfigParameter table.
                    // Convert.ToBoolean returns false for a null string, so a missing key turns
                    // signatures off. A value other than true or false throws, and this code sits
                    // outside the try above.
                    var isSigEnabled = DataLayer.Query<string>(ConnectionString,
                        "select ConfigValue from ConfigParameter where ConfigKey='WFUseSignatureReports'", null).FirstOrDefault();
                    if (Convert.ToBoolean(isSigEnabled))
                    {
                        // The signatures are fetched for the id passed to the method, not per row.
                        // Every row in the combined list therefore receives the same report
                        // signatures.
                        var vacationSignatures = GetVacationSignature(id);
                        SecurityUserRepository secRepo = new SecurityUserRepository(ConnectionString, LanguageId);

                        // Signatures fill slots 1 to 7 by their position in the list. The query
                        // has no ORDER BY, so the slot order is whatever order the database
                        // returns, and any signatures past the seventh are ignored.
                        for (int i = 0; i < vacationSignatures.Count; i++)
                        {
                            byte[] img = null;
                            int userId = vacationSignatures[i].UserId;

                            // The stored image may carry a data-URI prefix such as
                            // "data:image/png;base64,". Everything up to the first comma is
                            // removed below.
                            string base64 = secRepo.GetSignatureImageById(userId);
                            string userName = secRepo.GetSignatureUserNameById(userId);

                            int? userTypeCode = vacationSignatures[i].UserTypeCode;
                            // The signature row's own user type wins. The user's current type is
                            // read only when the signature row has none.
                            if (!userTypeCode.HasValue)
                            {
                                userTypeCode = secRepo.GetUserTypeId(userId);
                            }

                            string userTypeName;
                            string userTypeNameAR;

                            // If either type-name lookup fails, both names fall back to empty
                            // strings, so the slot is still filled.
                            try
                            {
                                userTypeName = secRepo.GetSignatureUserTypeNameById(userTypeCode);
                                userTypeNameAR = secRepo.GetSignatureUserTypeNameArById(userTypeCode);
                            }
                            catch (Exception)
                            {
                                userTypeName = string.Empty;
                                userTypeNameAR = string.Empty;
                            }

                            if (!string.IsNullOrEmpty(base64))
                            {
                                // When there is no comma, IndexOf returns -1 and -1 + 1 = 0, so
                                // the whole string is decoded as base64.
                                MemoryStream memStream = new MemoryStream(Convert.FromBase64String(base64.Substring(base64.IndexOf(',') + 1)));
                                // Every signature image is redrawn at a fixed 130 by 100 pixels
                                // before it is converted to a byte array for the report.
                                Bitmap bmp = new Bitmap(Image.FromStream(memStream), new Size(130, 100));
                                var converter = new ImageConverter();

                                img = (byte[])converter.ConvertTo(bmp, typeof(byte[]));

                                bmp.Dispose();
                                memStream.Close();
                            }

                            // The chain of index checks maps list position i to slot i + 1.
                            if (i == 0)
                            {
                                // The image is stored only when one exists. Date, type names and
                                // user name are always written, so a slot can have text but no
                                // picture.
                                if (!string.IsNullOrEmpty(base64)) { vc.Sig1 = img; }
                                vc.SigDate1 = vacationSignatures[0].SignatureDate;
                                vc.UserTypeNameSig1 = userTypeName;
                                vc.UserTypeNameArSig1 = userTypeNameAR;
                                vc.UserNameSig1 = userName;
                            }
                            if (i == 1)
                            {
                                if (!string.IsNullOrEmpty(base64)) { vc.Sig2 = img; }
                                vc.SigDate2 = vacationSignatures[1].SignatureDate;
                                vc.UserTypeNameSig2 = userTypeName;
                                vc.UserTypeNameArSig2 = userTypeNameAR;
                                vc.UserNameSig2 = userName;
                            }
                            if (i == 2)
                            {
                                if (!string.IsNullOrEmpty(base64)) { vc.Sig3 = img; }
                                vc.SigDate3 = vacationSignatures[2].SignatureDate;
                                vc.UserTypeNameSig3 = userTypeName;
                                vc.UserTypeNameArSig3 = userTypeNameAR;
                                vc.UserNameSig3 = userName;
                            }
                            if (i == 3)
                            {
                                if (!string.IsNullOrEmpty(base64)) { vc.Sig4 = img; }
                                vc.SigDate4 = vacationSignatures[3].SignatureDate;
                                vc.UserTypeNameSig4 = userTypeName;
                                vc.UserTypeNameArSig4 = userTypeNameAR;
                                vc.UserNameSig4 = userName;
                            }
                            if (i == 4)
                            {
                                if (!string.IsNullOrEmpty(base64)) { vc.Sig5 = img; }
                                vc.SigDate5 = vacationSignatures[4].SignatureDate;
                                vc.UserTypeNameSig5 = userTypeName;
                                vc.UserTypeNameArSig5 = userTypeNameAR;
                                vc.UserNameSig5 = userName;
                            }
                            if (i == 5)
                            {
                                if (!string.IsNullOrEmpty(base64)) { vc.Sig6 = img; }
                                vc.SigDate6 = vacationSignatures[5].SignatureDate;
                                vc.UserTypeNameSig6 = userTypeName;
                                vc.UserTypeNameArSig6 = userTypeNameAR;
                                vc.UserNameSig6 = userName;
                            }
                            if (i == 6)
                            {
                                if (!string.IsNullOrEmpty(base64)) { vc.Sig7 = img; }
                                vc.SigDate7 = vacationSignatures[6].SignatureDate;
                                vc.UserTypeNameSig7 = userTypeName;
                                vc.UserTypeNameArSig7 = userTypeNameAR;
                                vc.UserNameSig7 = userName;
                            }
                        }
                    }
                    #endregion
                }
            }

            // The list returned is the one loaded at the start, with each non-null row filled in
            // place. Null entries are skipped and come back unchanged.
            return vacationDetails;
        }


        #region priate methods

        /// <summary>
        /// Loads every vacation request with the given unit number, together with employee and
        /// vacation type columns. The inner joins drop any request whose employee, adding user or
        /// vacation type row is missing. The mission place is a left join, so MissionPlace is null
        /// when the request has none. Dapper maps columns to model properties by name, which is why
        /// columns such as FromDate are aliased, for example to VacationFromDate.
        /// </summary>
        private List<Models.WorkFlow.VacationRequestReportModel> GetVacationRequest(double unitNumber)
        {
            using (IDbConnection dbConnection = new DataAccess.SqlConnection(ConnectionString))
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendLine("SELECT ");
                stringBuilder.AppendLine("vacReq.EmployeeId,");
                stringBuilder.AppendLine("emp.Name AS EmployeeNameEN,");
                stringBuilder.AppendLine("emp.Arabic_Name AS EmployeeNameAR,");
                stringBuilder.AppendLine("emp.LocationCode,");
                stringBuilder.AppendLine("emp.GeneralTypeCode,");
                stringBuilder.AppendLine("vacReq.Comment,");
                stringBuilder.AppendLine("CASE ");
                // The adding user's name is chosen inside SQL from the LanguageId parameter, with
                // value 1 selecting the Arabic name.
                stringBuilder.AppendLine("WHEN @LanguageId = 1 THEN secUser.Arabic_Name ");
                stringBuilder.AppendLine("ELSE secUser.Name ");
                stringBuilder.AppendLine("END AS AddedByUserName,");
                stringBuilder.AppendLine("vacReq.AddDate,");
                stringBuilder.AppendLine("vacReq.AddDateHijri,");
                stringBuilder.AppendLine("emp.HiringDate,");
                stringBuilder.AppendLine("emp.ContractExpireDate,");
                stringBuilder.AppendLine("emp.DepartmentCode as Department,");
                stringBuilder.AppendLine("emp.SectionCode,");
                stringBuilder.AppendLine("emp.PositionCode as Position,");
                stringBuilder.AppendLine("emp.CityCode,");
                stringBuilder.AppendLine("vacType.Arabic_Name AS VacationTypeName,");
                stringBuilder.AppendLine("vacType.Abbreviation AS VacationTypeCode,");
                stringBuilder.AppendLine("vacReq.DaysCount,");
                stringBuilder.AppendLine("vacReq.FromDate as VacationFromDate,");
                stringBuilder.AppendLine("vacReq.FromDateHijri,");
                stringBuilder.AppendLine("vacReq.ToDate as VacationToDate,");
                stringBuilder.AppendLine("vacReq.ToDateHijri,");
                stringBuilder.AppendLine("vacReq.ReplacementEmployeeCode,");
                stringBuilder.AppendLine("vacReq.VacationTypeId,");
                stringBuilder.AppendLine("emp.Mobile,");
                stringBuilder.AppendLine("emp.ArabicFullAddress as Address,");
                stringBuilder.AppendLine("vacReq.TrackCode,");
                stringBuilder.AppendLine("vacReq.Canceled,");
                stringBuilder.AppendLine("vacReq.IsHaveDisclaimer,");
                stringBuilder.AppendLine("emp.IdNumber,");
                stringBuilder.AppendLine("vacReq.UnitNumber,");
                stringBuilder.AppendLine("vacType.Name AS VacationTypeNameEN,");
                stringBuilder.AppendLine("vacReq.MainType,");
                stringBuilder.AppendLine("emp.SpecialID,");
                stringBuilder.AppendLine("CASE  WHEN @LanguageId = 1 THEN mp.Arabic_Name ELSE mp.Name END AS MissionPlace");
                stringBuilder.AppendLine("FROM dbo.WF_VacationRequest vacReq");
                stringBuilder.AppendLine("INNER JOIN dbo.Employees emp ON vacReq.EmployeeId = emp.EmployeeCode");
                stringBuilder.AppendLine("INNER JOIN dbo.SecurityUser secUser ON vacReq.AddBy = secUser.SecurityUserCode");
                stringBuilder.AppendLine("INNER JOIN dbo.VacationType vacType ON vacReq.VacationTypeId = vacType.VacationCode");
                stringBuilder.AppendLine("left outer Join dbo.WF_MissionPlace mp on vacReq.MissionPlaceCode = mp.MissionPlaceCode");
                stringBuilder.AppendLine("WHERE vacReq.UnitNumber = @UnitNumber;");

                // LanguageId is passed as an int so the SQL CASE expressions can compare it with
                // 1.
                var data = dbConnection.Query<Models.WorkFlow.VacationRequestReportModel>(stringBuilder.ToString(),
                    new { UnitNumber = unitNumber, LanguageId = (int)LanguageId }
                    , commandType: CommandType.Text);
                return data.ToList();
            }
        }

        /// <summary>
        /// Returns the signatures of one vacation request, but only if that request has
        /// DepartmentApproval = 1 and only for signatures whose date and time are both set.
        /// Unsigned slots and unapproved requests yield an empty list, which leaves all report
        /// signature fields unset.
        /// </summary>
        private List<Models.WorkFlow.VacationRequestSignatureModel> GetVacationSignature(long id)
        {
            using (IDbConnection dbConnection = new DataAccess.SqlConnection(ConnectionString))
            {
                var sql = $@"select * from WF_VacationRequestSignature s
                join WF_VacationRequest r on s.VacationRequestId = r.VacationRequestId
                where r.DepartmentApproval =1
                and s.SignatureDate is not null
                and  s.SignatureTime is not null
                and s.VacationRequestId = @Id";

                var data = dbConnection.Query<Models.WorkFlow.VacationRequestSignatureModel>(sql.ToString(), new { Id = id }
                    , commandType: CommandType.Text);
                return data.ToList();
            }
        }

        /// <summary>
        /// Returns the disclaimer signatures for one request code, each with a display user name,
        /// the status name of the approval in the chosen language, and the signature details.
        /// Signatures whose Approved value has no matching WF_RequestStatus row are dropped by the
        /// inner join.
        /// </summary>
        private List<DisclaimerRequestSignatureModel> GetDisclaimerRequestSignatures(int id)
        {
            using (IDbConnection dbConnection = new DataAccess.SqlConnection(ConnectionString))
            {
                var sql = new StringBuilder();

                // DisplayUserName for request type 1 decides whether the employee's name or the
                // security user's name is shown. When no such row exists, the variable stays null
                // and the security user's name is used.
                sql.AppendLine("DECLARE @displayUserName TINYINT;");
                sql.AppendLine("SELECT @displayUserName = DisplayUserName");
                sql.AppendLine("FROM WF_RequestType");
                sql.AppendLine("WHERE RequestTypeId = CAST(1 AS INT);");

                sql.AppendLine("SELECT ");
                // The display name starts with the login name and a dash, followed by the chosen
                // Arabic or English name.
                sql.AppendLine("su.UserName + N' - ' + ");
                sql.AppendLine("CASE ");
                sql.AppendLine("WHEN @Language = 1 ");
                sql.AppendLine("THEN CASE ");
                sql.AppendLine("WHEN @displayUserName = 1 ");
                sql.AppendLine("THEN e.Arabic_Name ");
                sql.AppendLine("ELSE su.Arabic_Name ");
                sql.AppendLine("END ");
                sql.AppendLine("ELSE CASE ");
                sql.AppendLine("WHEN @displayUserName = 1 ");
                sql.AppendLine("THEN e.Name ");
                sql.AppendLine("ELSE su.Name ");
                sql.AppendLine("END ");
                sql.AppendLine("END AS UserName, ");
                sql.AppendLine("CASE ");
                sql.AppendLine("WHEN @Language = 1 ");
                sql.AppendLine("THEN rs.RequestStatusName ");
                sql.AppendLine("ELSE rs.RequestStatusNameEn ");
                sql.AppendLine("END AS ApprovalName, ");
                sql.AppendLine("drs.SignatureDate,");
                sql.AppendLine("drs.SignatureDateHijri,");
                sql.AppendLine("drs.SignatureTime,");
                sql.AppendLine("drs.SignatureComment,");
                sql.AppendLine("drs.UserCode,");
                sql.AppendLine("drs.SignatureCommentInverse ");
                sql.AppendLine("FROM WF_DisclaimerRequestSignature drs ");
                sql.AppendLine("INNER JOIN SecurityUser su ON drs.UserCode = su.SecurityUserCode ");
                sql.AppendLine("LEFT JOIN Employees e ON su.EmployeeCode = e.EmployeeCode ");
                sql.AppendLine("INNER JOIN WF_RequestStatus rs ON drs.Approved = rs.RequestStatusId ");
                sql.AppendLine("WHERE drs.RequestCode = @Id;");

                // The language is passed as an int and compared with 1 inside the SQL. The
                // UserCode column lets GetVacationRequestReportDetails match signatures to
                // signatory users.
                var data = dbConnection.Query<Models.WorkFlow.DisclaimerRequestSignatureModel>(sql.ToString(),
                    new { Id = id, Language = (int)LanguageId }, commandType: CommandType.Text);
                return data.ToList();
            }
        }

        /// <summary>
        /// Reads the collect code of a vacation type. FirstOrDefault returns 0 when no VacationType
        /// row matches, and GetVacationRequestReportDetails treats that value as an invalid collect
        /// code.
        /// </summary>
        private byte GetVacationCollectCode(byte vacationCode)
        {
            using (IDbConnection dbConnection = new DataAccess.SqlConnection(ConnectionString))
            {
                string sql = "select VacationCollectCode from VacationType where VacationCode = @VacationCode";
                var data = dbConnection.Query<byte>(sql.ToString(), new { VacationCode = vacationCode }, commandType: CommandType.Text);
                return data.FirstOrDefault();
            }
        }
        #endregion

        #endregion

    }
}
