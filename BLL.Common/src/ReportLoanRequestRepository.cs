/*
 * Builds the data behind a loan-request report. One model row is read from the request's signature
 * records. It is then filled with the employee's location, position, department, salary and hiring
 * date, and with the loan amount spelled out in words. When the WFUseSignatureReports
 * configuration value is true, up to seven approver signature slots are also filled. Both public
 * report methods follow the same path: GetLoanRequestReportBaseModel, then GetRequestEmployeeInfo,
 * then GetLoanReqSignatureById, then per-signer lookups through SecurityUserRepository. Every
 * query opens its own connection from ConnectionString and picks Arabic or English text by
 * LanguageId.
 */
using Models.Base;
using Models.WorkFlow;
using System;
using System.Collections.Generic;
using System.Data;
using BLL.Base;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using Dapper;
using System.Text;
using DALTATO.Utilities;
using DAL.Base45;
using System.Linq;

namespace BLL.Common
{
    /// <summary>
    /// Report queries for loan requests. Each public method runs its own queries and keeps no query
    /// results between calls.
    /// </summary>
    public class ReportLoanRequestRepository : BaseRepository
    {
        private bool _disposed;
        /// <summary>
        /// Passes the connection string and language to BaseRepository. The methods below use them
        /// as ConnectionString and LanguageId.
        /// </summary>
        public ReportLoanRequestRepository(string connectionString, Languages language) : base(connectionString, language)
        {
        }

        /// <summary>
        /// Returns every base row for request id, but only res[0] is filled in. Signatures are read
        /// with isForDetails false, so unsigned signature rows still take slots. If the base query
        /// returns no rows, the list comes back unchanged. country is lower-cased, so it must be
        /// non-null whenever rows exist.
        /// </summary>
        public List<LoanRequestReportModel> GetLoanRequestReportWithSignature(long id, string country)
        {
            var res = GetLoanRequestReportBaseModel(id);
            // The base query yields one row per signature, and each row repeats the same request
            // and employee columns. Filling only the first row is enough for the report.
            if (res != null && res.Count > 0)
            {
                var empCode = res[0].EmployeeId;
                // Location, position, department, dates and salaries come from the employee's own
                // record. The signature-row join columns are not used for these.
                var emp = GetRequestEmployeeInfo(empCode);
                res[0].LocationCode = emp.LocationCode;
                res[0].LocationName = emp.LocationName;
                // Spells out LoanAmount in words. Language code 1 is passed for Arabic and 2 for
                // any other language, and the lower-cased country is the third argument.
                res[0].AmountTafkeet = CurrencyNumbering.Convert((decimal)res[0].LoanAmount, LanguageId == Languages.Arabic ? 1 : 2, country.ToLower());
                // PositionName always gets the Arabic position name, whatever LanguageId is.
                // PositionNameEn holds the English name.
                res[0].PositionName = emp.PositionNameAr;
                res[0].PositionNameEn = emp.PositionNameEn;
                res[0].DepartmentName = emp.DepartmentName;
                // HiringDate is nullable. When it is missing, StrHiringDate keeps whatever value
                // the model already had.
                if (emp.HiringDate != null)
                {
                    // The '/' in a custom format is replaced by the current culture's date
                    // separator. For example, day 7 of month 2 prints as 07/02 followed by the
                    // separator and the four-digit year.
                    res[0].StrHiringDate = emp.HiringDate.Value.ToString("dd/MM/yyyy");
                }
                res[0].StrRequestDate = res[0].RequestDate.ToString("dd/MM/yyyy");
                res[0].TotalSalary = emp.TotalSalary;
                res[0].BasicSalary = emp.BasicSalary;
                // Convert.ToBoolean turns a missing row (null) into false. It accepts True or
                // False in any case and throws FormatException on other text such as 1.
                if (Convert.ToBoolean(DapperDataLayer.Query<string>(ConnectionString, "select ConfigValue from ConfigParameter where ConfigKey='WFUseSignatureReports'", null).FirstOrDefault()))
                {
                    // One SecurityUserRepository serves every signer lookup in the loop. It shares
                    // this repository's connection string and language.
                    var secUserRepo = new SecurityUserRepository(ConnectionString, LanguageId);

                    // Returns all signature rows for the request, signed or not, but only while
                    // the request's DepartmentApproval is 1. Otherwise the list is empty and no
                    // slot is written.
                    var signatures = GetLoanReqSignatureById(id, false);
                    // Slot n takes signatures[n-1] in the order the rows come back, since the
                    // query sets no ORDER BY. Indices 7 and up match no branch, so only the first
                    // seven signatures appear.
                    for (int i = 0; i < signatures.Count; i++)
                    {
                        byte[] imageInBytes = null;
                        var userId = signatures[i].UserId;
                        var signatureImage = secUserRepo.GetSignatureImageById(userId);
                        var userName = secUserRepo.GetSignatureUserNameById(userId);
                        // A signature without its own user type falls back to the type
                        // GetUserTypeId returns for the signer.
                        var userTypeCode = signatures[i].UserTypeCode;
                        if (userTypeCode == null)
                        {
                            userTypeCode = secUserRepo.GetUserTypeId(userId);
                        }
                        string userTypeName; string userTypeNameAr;
                        // Any exception from the two type-name lookups leaves both names empty.
                        // The report is still built.
                        try
                        {
                            userTypeName = secUserRepo.GetSignatureUserTypeNameById(userTypeCode);
                            userTypeNameAr = secUserRepo.GetSignatureUserTypeNameArById(userTypeCode);
                        }
                        catch (Exception)
                        {
                            userTypeName = string.Empty;
                            userTypeNameAr = string.Empty;
                        }

                        // With no image, imageInBytes stays null and the slot's image field is
                        // left alone. The name, date and type fields are still written below.
                        if (!string.IsNullOrEmpty(signatureImage))
                        {
                            // Only the text after the first comma is Base64-decoded, which drops a
                            // data-URI header. With no comma, IndexOf gives -1, so the start is -1
                            // + 1 = 0 and the whole string is decoded. Text that is not valid
                            // Base64 throws FormatException.
                            MemoryStream stream = new MemoryStream(Convert.FromBase64String(signatureImage.Substring(signatureImage.IndexOf(',') + 1)));
                            Image img = Image.FromStream(stream);
                            // Every signature is stretched to 130 by 100 pixels, whatever its
                            // aspect ratio, so all slot images are the same size.
                            Size s = new Size(130, 100);
                            Bitmap bit = new Bitmap(img, s);
                            ImageConverter converter = new ImageConverter();
                            imageInBytes = (byte[])converter.ConvertTo(bit, typeof(byte[]));
                            bit.Dispose();
                            stream.Close();
                        }

                        // Indices 0 to 6 map to the numbered fields Sig1 to Sig7, with matching
                        // SigDate, UserNameSig, UserTypeNameSig and UserTypeNameArSig fields. Each
                        // block reads its own signatures entry for the date.
                        if (i == 0)
                        {
                            if (!string.IsNullOrEmpty(signatureImage))
                            {
                                res[0].Sig1 = imageInBytes;
                            }
                            res[0].SigDate1 = signatures[0].SignatureDate;
                            res[0].UserNameSig1 = userName;
                            res[0].UserTypeNameArSig1 = userTypeNameAr;
                            res[0].UserTypeNameSig1 = userTypeName;
                        }
                        if (i == 1)
                        {
                            if (!string.IsNullOrEmpty(signatureImage))
                            {
                                res[0].Sig2 = imageInBytes;
                            }
                            res[0].SigDate2 = signatures[1].SignatureDate;
                            res[0].UserTypeNameSig2 = userTypeName;
                            res[0].UserTypeNameArSig2 = userTypeNameAr;
                            res[0].UserNameSig2 = userName;
                        }
                        if (i == 2)
                        {
                            if (!string.IsNullOrEmpty(signatureImage))
                            {
                                res[0].Sig3 = imageInBytes;
                            }
                            res[0].SigDate3 = signatures[2].SignatureDate;
                            res[0].UserTypeNameSig3 = userTypeName;
                            res[0].UserTypeNameArSig3 = userTypeNameAr;
                            res[0].UserNameSig3 = userName;
                        }
                        if (i == 3)
                        {
                            if (!string.IsNullOrEmpty(signatureImage))
                            {
                                res[0].Sig4 = imageInBytes;
                            }
                            res[0].SigDate4 = signatures[3].SignatureDate;
                            res[0].UserTypeNameSig4 = userTypeName;
                            res[0].UserTypeNameArSig4 = userTypeNameAr;
                            res[0].UserNameSig4 = userName;
                        }
                        if (i == 4)
                        {
                            if (!string.IsNullOrEmpty(signatureImage))
                            {
                                res[0].Sig5 = imageInBytes;
                            }
                            res[0].SigDate5 = signatures[4].SignatureDate;
                            res[0].UserTypeNameSig5 = userTypeName;
                            res[0].UserTypeNameArSig5 = userTypeNameAr;
                            res[0].UserNameSig5 = userName;
                        }
                        if (i == 5)
                        {
                            if (!string.IsNullOrEmpty(signatureImage))
                            {
                                res[0].Sig6 = imageInBytes;
                            }
                            res[0].SigDate6 = signatures[5].SignatureDate;
                            res[0].UserTypeNameSig6 = userTypeName;
                            res[0].UserTypeNameArSig6 = userTypeNameAr;
                            res[0].UserNameSig6 = userName;
                        }
                        if (i == 6)
                        {
                            if (!string.IsNullOrEmpty(signatureImage))
                            {
                                res[0].Sig7 = imageInBytes;
                            }
                            res[0].SigDate7 = signatures[6].SignatureDate;
                            res[0].UserTypeNameSig7 = userTypeName;
                            res[0].UserTypeNameArSig7 = userTypeNameAr;
                            res[0].UserNameSig7 = userName;
                        }
                    }
                }

            }
            // The list is returned even when filling was skipped. An empty list means no signature
            // row for the request matched every join.
            return res;
        }
        /// <summary>
        /// Returns the first filled row, or null. The base row and the slots only use signatures
        /// that have a SignatureDate and a non-empty SignatureTime.
        /// </summary>
        public LoanRequestReportModel GetLoanRequestReportDetails(long id, string country)
        {
            var res = GetLoanRequestReportBaseModel(id, true);
            // The base query ends in ToList, so res is never null. An empty list goes straight to
            // the null return.
            if (res.Count > 0)
            {

                // When the request has a guarantor, GuaranteeName is looked up in the current
                // language. GetEmployeeName gives null when no employee has that code.
                if (res[0].GuarantorCode != null)
                {
                    var guaranteeId = res[0].GuarantorCode;
                    if (guaranteeId != null)
                    {
                        res[0].GuaranteeName = GetEmployeeName((int)guaranteeId);
                    }
                }
                var empCode = res[0].EmployeeId;
                var emp = GetRequestEmployeeInfo(empCode);
                res[0].LocationCode = emp.LocationCode;
                res[0].LocationName = emp.LocationName;
                res[0].AmountTafkeet = CurrencyNumbering.Convert((decimal)res[0].LoanAmount, LanguageId == Languages.Arabic ? 1 : 2, country.ToLower());
                res[0].PositionName = emp.PositionNameAr;
                res[0].PositionNameEn = emp.PositionNameEn;
                res[0].DepartmentName = emp.DepartmentName;
                if (emp.HiringDate != null)
                {
                    res[0].StrHiringDate = emp.HiringDate.Value.ToString("dd/MM/yyyy");
                }
                res[0].StrRequestDate = res[0].RequestDate.ToString("dd/MM/yyyy");
                res[0].TotalSalary = emp.TotalSalary;
                res[0].BasicSalary = emp.BasicSalary;
                // Uses the same configuration switch as GetLoanRequestReportWithSignature, with
                // the same parsing rules.
                if (Convert.ToBoolean(DapperDataLayer.Query<string>(ConnectionString, "select ConfigValue from ConfigParameter where ConfigKey='WFUseSignatureReports'", null).FirstOrDefault()))
                {
                    var secUserRepo = new SecurityUserRepository(ConnectionString, LanguageId);

                    // Keeps only completed signatures, so an unsigned step leaves no gap. Later
                    // signatures move into earlier slots.
                    var signatures = GetLoanReqSignatureById(id, true);

                    int loanTypeCode = res[0].LoanTypeCode;
                    // Selects GuarantorApprovalRequired for the loan type, limited to rows where
                    // it is 1. FirstOrDefault gives false when there is no such row, so the flag
                    // is true only when the loan type requires guarantor approval.
                    StringBuilder builder = new StringBuilder();
                    builder.AppendLine(" select GuarantorApprovalRequired from WF_LoanTypeDetials ");

                    builder.AppendLine(" where LoanTypeCode = @LoanTypeCode and GuarantorApprovalRequired = 1 ");

                    var guarantorApprovalRequired = DapperDataLayer.Query<bool>(ConnectionString, builder.ToString(), new Dictionary<string, object> { { "LoanTypeCode", loanTypeCode } }).FirstOrDefault();

                    // When the request has a guarantor and the loan type requires guarantor
                    // approval, the loop starts at 1. signatures[0] is skipped, all Sig1 fields
                    // stay unset, and signatures[1] fills slot 2. For example, three completed
                    // signatures fill only slots 2 and 3.
                    var i = 0;
                    if (res[0].GuarantorCode != null)
                    {
                        if (guarantorApprovalRequired)
                        {
                            i = 1;
                        }
                    }
                    // Each signer gets the same steps as in GetLoanRequestReportWithSignature: the
                    // type-name fallback, image scaling to 130 by 100, then the write to slot i+1.
                    // Indices 7 and up are ignored.
                    for (; i < signatures.Count; i++)
                    {
                        byte[] imageInBytes = null;
                        var userId = signatures[i].UserId;
                        var signatureImage = secUserRepo.GetSignatureImageById(userId);
                        var userName = secUserRepo.GetSignatureUserNameById(userId);
                        var userTypeCode = signatures[i].UserTypeCode;
                        if (userTypeCode == null)
                        {
                            userTypeCode = secUserRepo.GetUserTypeId(userId);
                        }
                        string userTypeName; string userTypeNameAr;
                        try
                        {
                            userTypeName = secUserRepo.GetSignatureUserTypeNameById(userTypeCode);
                            userTypeNameAr = secUserRepo.GetSignatureUserTypeNameArById(userTypeCode);
                        }
                        catch (Exception)
                        {
                            userTypeName = string.Empty;
                            userTypeNameAr = string.Empty;
                        }

                        if (!string.IsNullOrEmpty(signatureImage))
                        {
                            // Decodes the text after the first comma, or the whole string if there
                            // is none, the same way as the first report method.
                            MemoryStream stream = new MemoryStream(Convert.FromBase64String(signatureImage.Substring(signatureImage.IndexOf(',') + 1)));
                            Image img = Image.FromStream(stream);
                            Size s = new Size(130, 100);
                            Bitmap bit = new Bitmap(img, s);
                            ImageConverter converter = new ImageConverter();
                            imageInBytes = (byte[])converter.ConvertTo(bit, typeof(byte[]));
                            bit.Dispose();
                            stream.Close();
                        }

                        if (i == 0)
                        {
                            if (!string.IsNullOrEmpty(signatureImage))
                            {
                                res[0].Sig1 = imageInBytes;
                            }
                            res[0].SigDate1 = signatures[0].SignatureDate;
                            res[0].UserNameSig1 = userName;
                            res[0].UserTypeNameArSig1 = userTypeNameAr;
                            res[0].UserTypeNameSig1 = userTypeName;
                        }
                        if (i == 1)
                        {
                            if (!string.IsNullOrEmpty(signatureImage))
                            {
                                res[0].Sig2 = imageInBytes;
                            }
                            res[0].SigDate2 = signatures[1].SignatureDate;
                            res[0].UserTypeNameSig2 = userTypeName;
                            res[0].UserTypeNameArSig2 = userTypeNameAr;
                            res[0].UserNameSig2 = userName;
                        }
                        if (i == 2)
                        {
                            if (!string.IsNullOrEmpty(signatureImage))
                            {
                                res[0].Sig3 = imageInBytes;
                            }
                            res[0].SigDate3 = signatures[2].SignatureDate;
                            res[0].UserTypeNameSig3 = userTypeName;
                            res[0].UserTypeNameArSig3 = userTypeNameAr;
                            res[0].UserNameSig3 = userName;
                        }
                        if (i == 3)
                        {
                            if (!string.IsNullOrEmpty(signatureImage))
                            {
                                res[0].Sig4 = imageInBytes;
                            }
                            res[0].SigDate4 = signatures[3].SignatureDate;
                            res[0].UserTypeNameSig4 = userTypeName;
                            res[0].UserTypeNameArSig4 = userTypeNameAr;
                            res[0].UserNameSig4 = userName;
                        }
                        if (i == 4)
                        {
                            if (!string.IsNullOrEmpty(signatureImage))
                            {
                                res[0].Sig5 = imageInBytes;
                            }
                            res[0].SigDate5 = signatures[4].SignatureDate;
                            res[0].UserTypeNameSig5 = userTypeName;
                            res[0].UserTypeNameArSig5 = userTypeNameAr;
                            res[0].UserNameSig5 = userName;
                        }
                        if (i == 5)
                        {
                            if (!string.IsNullOrEmpty(signatureImage))
                            {
                                res[0].Sig6 = imageInBytes;
                            }
                            res[0].SigDate6 = signatures[5].SignatureDate;
                            res[0].UserTypeNameSig6 = userTypeName;
                            res[0].UserTypeNameArSig6 = userTypeNameAr;
                            res[0].UserNameSig6 = userName;
                        }
                        if (i == 6)
                        {
                            if (!string.IsNullOrEmpty(signatureImage))
                            {
                                res[0].Sig7 = imageInBytes;
                            }
                            res[0].SigDate7 = signatures[6].SignatureDate;
                            res[0].UserTypeNameSig7 = userTypeName;
                            res[0].UserTypeNameArSig7 = userTypeNameAr;
                            res[0].UserNameSig7 = userName;
                        }
                    }
                }

            }
            // Only the first row is returned. The other rows, one per further signature, are
            // dropped.
            return res.Count > 0 ? res[0] : null;
        }

        /// <summary>
        /// Returns one row per signature record of request id, with the request, employee, creator,
        /// status, signer and signature columns repeated on each. All joins are inner, so a
        /// signature row appears only if every joined record resolves. isForDetails adds the
        /// completed-signature filter used by GetLoanRequestReportDetails.
        /// </summary>
        public List<LoanRequestReportModel> GetLoanRequestReportBaseModel(long id, bool isForDetails = false)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString))
            {
                var query = new StringBuilder();
                query.AppendLine(" SELECT  loanRequest.TrackCode,loanRequest.EmployeeId, ");
                // Each CASE picks the Arabic column when LanguageId, as an integer, is 1, and the
                // English column for any other value.
                query.AppendLine(" CASE WHEN @LanguageId = 1 THEN employee.Arabic_Name ELSE employee.Name END AS EmployeeName, ");
                query.AppendLine(" employee.Arabic_Name AS EmployeeNameAr, loanRequest.RequestDate,loanRequest.RequestDateHijri, ");
                query.AppendLine(" loanRequest.NumberOfInstallments, loanRequest.LoanAmount, loanRequest.RequestReason, ");
                query.AppendLine(" CASE WHEN @LanguageId = 1 THEN su.Arabic_Name ELSE su.Name END AS AddByName, ");
                query.AppendLine(" loanRequest.RecordAddDate, loanRequest.HRApprovalComment, ");
                query.AppendLine(" CASE WHEN @LanguageId = 1 THEN departmentApprovalStatus.RequestStatusName ELSE departmentApprovalStatus.RequestStatusNameEn END AS DepartmentApprovalName, ");
                query.AppendLine(" CASE WHEN @LanguageId = 1 THEN HRApprovalStatus.RequestStatusName ELSE HRApprovalStatus.RequestStatusNameEn END AS HRApprovalName,");
                query.AppendLine(" CASE WHEN @LanguageId = 1 THEN userType.Arabic_Name ELSE userType.Name END AS UserTypeName,");
                query.AppendLine(" CASE WHEN @LanguageId = 1 THEN SecurityUserSign.Arabic_Name ELSE SecurityUserSign.Name END AS UserName,");
                query.AppendLine(" CASE WHEN @LanguageId = 1 THEN requestStatus.RequestStatusName ELSE requestStatus.RequestStatusNameEn END AS ApprovalName,");
                query.AppendLine(" loanReqSignature.SignatureDate, loanReqSignature.SignatureDateHijri,loanReqSignature.SignatureTime, ");
                query.AppendLine("  loanReqSignature.SignatureComment,SecurityUserSign.EMail AS Email,");
                query.AppendLine(" CASE WHEN @LanguageId = 1 THEN department.Arabic_Name ELSE department.Name END AS Department, ");
                query.AppendLine(" employee.PositionCode,employee.DepartmentCode,employee.HiringDate,empLocation.LocationCode,empLocation.Arabic_Name, ");
                query.AppendLine(" loanRequest.Closed,loanRequest.GuarantorCode ");
                query.AppendLine(" FROM WF_LoanRequestSignature loanReqSignature ");
                query.AppendLine(" JOIN WF_LoanRequest loanRequest ON loanRequest.LoanRequestId = loanReqSignature.LoanRequestId ");
                query.AppendLine(" JOIN Employees employee ON employee.EmployeeCode = loanRequest.EmployeeId ");
                query.AppendLine(" JOIN SecurityUser su ON su.SecurityUserCode = loanRequest.RecordAddBy ");
                // The embedded line break only adds whitespace before AppendLine's own line break.
                // SQL ignores it.
                query.AppendLine(" JOIN WF_RequestStatus departmentApprovalStatus ON departmentApprovalStatus.RequestStatusId = loanRequest.DepartmentApproval\r\n");
                query.AppendLine(" JOIN WF_RequestStatus HRApprovalStatus ON HRApprovalStatus.RequestStatusId = loanRequest.HRApproval ");
                query.AppendLine(" JOIN UserType userType ON userType.UserTypeCode = loanReqSignature.UserTypeCode ");
                query.AppendLine(" JOIN SecurityUser SecurityUserSign ON SecurityUserSign.SecurityUserCode = loanReqSignature.UserId ");
                query.AppendLine(" JOIN WF_RequestStatus requestStatus ON requestStatus.RequestStatusId = loanReqSignature.Approved");
                query.AppendLine(" JOIN Departments department ON department.DepartmentCode = employee.DepartmentCode");
                query.AppendLine(" JOIN Location empLocation ON empLocation.LocationCode = employee.LocationCode");
                query.AppendLine(" WHERE loanReqSignature.LoanRequestId = @Id");
                if (isForDetails)
                {
                    // ISNULL with an empty default rejects both NULL and empty SignatureTime
                    // values in one test.
                    query.AppendLine(" AND loanReqSignature.SignatureDate IS NOT NULL");
                    query.AppendLine("  AND ISNULL(loanReqSignature.SignatureTime, '') <> ''");
                }
                // Dapper maps columns to LoanRequestReportModel properties by name. LanguageId is
                // sent as its integer value for the CASE tests.
                return db.Query<LoanRequestReportModel>(query.ToString(), new
                {
                    Id = id,
                    LanguageId = (int)LanguageId
                }).ToList();
            }
        }
        /// <summary>
        /// Lists the id, date, signer and user type of each signature on request id, only while the
        /// request's DepartmentApproval is 1. isForDetails adds the same completed-signature filter
        /// as the base query, so both agree on which rows count.
        /// </summary>
        private List<LoanRequestSignatureApiModel> GetLoanReqSignatureById(long id, bool isForDetails)
        {
            var query = new StringBuilder();
            query.AppendLine(" select LoanRequestSignatureId, SignatureDate, UserId, UserTypeCode ");
            query.AppendLine(" from WF_LoanRequestSignature loanReqSignature ");
            query.AppendLine(" JOIN WF_LoanRequest loanRequest ON loanRequest.LoanRequestId = loanReqSignature.LoanRequestId");
            query.AppendLine(" where loanRequest.DepartmentApproval = 1  and loanReqSignature.LoanRequestId =@Id ");
            if (isForDetails)
            {
                query.AppendLine(" AND loanReqSignature.SignatureDate IS NOT NULL");
                query.AppendLine("  AND ISNULL(loanReqSignature.SignatureTime, '') <> ''");
            }
            // The dictionary key Id binds to @Id in the query text.
            return DapperDataLayer.Query<LoanRequestSignatureApiModel>(ConnectionString, query.ToString(), new Dictionary<string, object> { { "Id", id } }).ToList();
        }
        /// <summary>
        /// Reads one employee's location, position, department, hiring date, total salary, and the
        /// band-1 Salary_Details amount as BasicSalary. Left joins keep the employee row when a
        /// lookup is missing and leave those columns null. FirstOrDefault returns null when no
        /// employee has the code. If several band-1 salary rows exist, it takes whichever comes
        /// first.
        /// </summary>
        public RequestEmployeeDataReportModel GetRequestEmployeeInfo(int empCode)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString))
            {
                var query = new StringBuilder();
                query.AppendLine(" SELECT");
                // LocationName and PositionNameEn come from Name columns, while PositionNameAr and
                // DepartmentName come from Arabic_Name. LanguageId does not change this.
                query.AppendLine(" employee.LocationCode,employee.Arabic_Name ,employee.Name,loc.Name AS LocationName, ");
                query.AppendLine(" employee.PositionCode,pos.Arabic_Name AS PositionNameAr,");
                query.AppendLine(" pos.Name AS PositionNameEn, employee.DepartmentCode,");
                query.AppendLine(" dep.Arabic_Name AS DepartmentName,employee.HiringDate,");
                query.AppendLine(" employee.TotalSalary,salaryDetail.Amount AS BasicSalary");
                query.AppendLine(" FROM Employees employee");
                query.AppendLine(" LEFT JOIN Location loc ON loc.LocationCode = employee.LocationCode");
                query.AppendLine(" LEFT JOIN Positions pos ON pos.PositionCode = employee.PositionCode");
                query.AppendLine(" LEFT JOIN Departments dep ON dep.DepartmentCode = employee.DepartmentCode ");
                query.AppendLine(" LEFT JOIN Salary_Details salaryDetail ON salaryDetail.BandCode = 1 AND salaryDetail.EmployeeCode = employee.EmployeeCode ");
                query.AppendLine(" WHERE employee.EmployeeCode = @empCode");

                return db.Query<RequestEmployeeDataReportModel>(query.ToString(), new
                {
                    empCode = empCode
                }).FirstOrDefault();
            }
        }
        /// <summary>
        /// Returns the employee's Arabic_Name when LanguageId is 1 and Name otherwise. Returns null
        /// when no employee has that code.
        /// </summary>
        public string GetEmployeeName(int empCode)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString))
            {
                var query = new StringBuilder();
                query.AppendLine(" SELECT");
                query.AppendLine(" CASE WHEN @LanguageId = 1 THEN Arabic_Name ELSE Name end ");
                query.AppendLine(" FROM Employees ");
                query.AppendLine(" WHERE EmployeeCode = @EmpCode");
                return db.Query<string>(query.ToString(), new
                {
                    EmpCode = empCode,
                    LanguageId = (int)LanguageId
                }).FirstOrDefault();
            }
        }
    }
}
