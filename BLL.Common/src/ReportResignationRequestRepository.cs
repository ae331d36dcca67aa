/*
 * Builds the data for a printed resignation request report: one request record plus the approval
 * signatures recorded against it. GetResignationRequestReportDetails loads the signature rows and
 * the enriched request record, then merges them into one list whose first row carries both. The
 * two-argument GetResignationRequestReport fills the record through many small follow-up lookups:
 * names of position, section, department, location, city and company, fixed unit managers, and
 * numbered signature slots. The status argument decides whether resignation or disclaimer
 * signature tables are read. The private query methods here each open their own SqlConnection from
 * ConnectionString.
 */
using DAL.Base45;
using DAL.Common;
using DAL.WorkFlow;
using Dapper;
using Models.Base;
using Models.BasicData;
using Models.WorkFlow;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;

namespace BLL.Common
{
    public class ReportResignationRequestRepository : BLL.Base.BaseRepository
    {
        public ReportResignationRequestRepository(string connectionString, Languages languageId) : base(connectionString, languageId)
        {
        }

        /// <summary>
        /// Returns the signature rows for request id, with the enriched request merged into the
        /// first row. A status of 1 reads resignation signatures; any other value reads disclaimer
        /// signatures. With three signature rows the result has three rows: row 0 is the request
        /// record plus signer one's fields, and rows 1 and 2 are plain signature rows whose header
        /// fields stay at their defaults.
        /// </summary>
        public List<ResignationRequestReportModel> GetResignationRequestReportDetails(long id, int status)
        {
            var sigList = GetResignationRequestSignature(id, status);
            // Each photo is decoded and resized before the rows are copied into the result list.
            // The status 1 query selects no photo, so those rows all get a null ImageSignature.
            sigList.ForEach(x => { x.ImageSignature = GetImageSig(x.SignaturePhoto); });
            List<ResignationRequestReportModel> reportList = new List<ResignationRequestReportModel>();
            reportList.AddRange(sigList);
            // Comes from QueryFirstOrDefault inside, so it is null when id matches no request, and
            // in that case none of the enrichment runs.
            var report = GetResignationRequestReport(id, status);
            // Slot 0 is overwritten with the full request record, and the first signer's fields
            // are copied back onto it. The report's first row therefore carries both the header
            // data and the first approval step. If no signature rows come back, the list holds
            // only the request record.
            if (sigList.Count == 0)
            {
                reportList.Add(report);
                return reportList;
            }
            reportList[0] = report;
            // These are the signature columns the queries return, so they are carried over from
            // signer one's row. SignaturePhoto itself is not copied; its decoded form in
            // ImageSignature is.
            reportList[0].SignatureComment = sigList[0].SignatureComment;
            reportList[0].SignatureNameAr = sigList[0].SignatureNameAr;
            reportList[0].SignatureName = sigList[0].SignatureName;
            reportList[0].TrackTypeNameAr = sigList[0].TrackTypeNameAr;
            reportList[0].TrackTypeNameEn = sigList[0].TrackTypeNameEn;
            reportList[0].ImageSignature = sigList[0].ImageSignature;
            reportList[0].Approved = sigList[0].Approved;
            reportList[0].AmountRemaining = sigList[0].AmountRemaining;

            return reportList;
        }

        /// <summary>
        /// Turns a base64 image string, optionally with a data-URI style prefix, into image bytes
        /// scaled to 130 by 100 pixels. Null or empty input gives null. For
        /// "data:image/png;base64,AAAA" IndexOf finds the comma and only "AAAA" is decoded. With no
        /// comma IndexOf returns -1, so Substring(0) decodes the whole string.
        /// </summary>
        private byte[] GetImageSig(string signaturePhoto)
        {
            if (!string.IsNullOrEmpty(signaturePhoto))
            {
                MemoryStream memory2 = new MemoryStream(Convert.FromBase64String(signaturePhoto.Substring(signaturePhoto.IndexOf(',') + 1)));
                // The Bitmap(Image, Size) constructor stretches the picture to exactly 130 by 100
                // pixels, so the aspect ratio is not kept.
                Bitmap newImage2 = new Bitmap(Image.FromStream(memory2), new Size(130, 100));
                ImageConverter converter = new ImageConverter();
                byte[] imageInByte = (byte[])converter.ConvertTo(newImage2, typeof(byte[]));
                newImage2.Dispose();
                memory2.Close();
                return imageInByte;
            }
            return null;
        }
        /// <summary>
        /// Reads the signature rows for one request. Dapper maps every column to the report model
        /// by its alias, so the aliases must match property names.
        /// </summary>
        private List<ResignationRequestReportModel> GetResignationRequestSignature(long id, int status)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString))
            {
                StringBuilder query = new StringBuilder();
                // Resignation signatures. The track name comes from the request's TrackCode, so
                // every row carries the same track names. No photo or AmountRemaining is selected,
                // so those stay at their defaults.
                if (status == 1)
                {
                    query.AppendLine("SELECT");
                    query.AppendLine("ResignationRequestSignature.SignatureComment AS SignatureComment,");
                    query.AppendLine("SecurityUser.Arabic_Name AS SignatureNameAr,");
                    query.AppendLine("SecurityUser.Name AS SignatureName,");
                    query.AppendLine("Track.TrackName AS TrackTypeNameAr,");
                    query.AppendLine("Track.TrackNameEn AS TrackTypeNameEn,");
                    query.AppendLine("ResignationRequestSignature.Approved AS Approved");
                    query.AppendLine("FROM WF_ResignationRequestSignature AS ResignationRequestSignature");
                    query.AppendLine("INNER JOIN SecurityUser AS SecurityUser");
                    query.AppendLine("    ON ResignationRequestSignature.UserCode = SecurityUser.SecurityUserCode");
                    query.AppendLine("INNER JOIN WF_ResignationRequest AS ResignationRequest");
                    query.AppendLine("    ON ResignationRequestSignature.ResignationRequestCode = ResignationRequest.ResignationRequestCode");
                    query.AppendLine("INNER JOIN WF_Track AS Track");
                    query.AppendLine("    ON ResignationRequest.TrackCode = Track.TrackId");
                    query.AppendLine("WHERE ResignationRequestSignature.ResignationRequestCode = @Id;");
                }
                else
                {
                    // Disclaimer signatures, matched on RequestCode instead of
                    // ResignationRequestCode. These rows include the signer's photo and the
                    // remaining amount.
                    query.AppendLine("SELECT");
                    query.AppendLine("Signature.SignatureComment AS SignatureComment,");
                    query.AppendLine("U.Arabic_Name AS SignatureNameAr,");
                    query.AppendLine("U.Name AS SignatureName,");
                    query.AppendLine("U.SignaturePhoto AS SignaturePhoto,");
                    query.AppendLine("UT.Arabic_Name AS TrackTypeNameAr,");
                    query.AppendLine("Signature.Approved AS Approved,");
                    query.AppendLine("Signature.AmountRemaining AS AmountRemaining,");
                    query.AppendLine("UT2.Name AS TrackTypeNameEn");
                    query.AppendLine("FROM WF_DisclaimerRequestSignature AS Signature");
                    query.AppendLine("INNER JOIN SecurityUser AS U");
                    query.AppendLine("ON Signature.UserCode = U.SecurityUserCode");
                    // Each OUTER APPLY finds the user type assigned to this signature's step
                    // number in the request's disclaimer track. The first supplies the Arabic name
                    // and the second the other name. When no step matches, the signature row is
                    // kept and the names are null. TOP (1) has no ORDER BY, so when several rows
                    // match, the server's first row wins.
                    query.AppendLine("OUTER APPLY (");
                    query.AppendLine("SELECT TOP (1) UT.Arabic_Name");
                    query.AppendLine("    FROM UserType AS UT");
                    query.AppendLine("    INNER JOIN WF_TrackDetail AS TD ON UT.UserTypeCode = TD.UserTypeId");
                    query.AppendLine("    INNER JOIN WF_Track AS T ON TD.TrackId = T.TrackId");
                    query.AppendLine("    INNER JOIN WF_ResignationRequest AS R ON T.TrackId = R.DisclaimerTrackCode");
                    query.AppendLine("    WHERE R.ResignationRequestCode = Signature.RequestCode");
                    query.AppendLine("      AND TD.StepNumber = Signature.StepNumber");
                    query.AppendLine(") AS UT");
                    query.AppendLine("OUTER APPLY (");
                    query.AppendLine("    SELECT TOP (1) UT2.Name");
                    query.AppendLine("    FROM UserType AS UT2");
                    query.AppendLine("    INNER JOIN WF_TrackDetail AS TD2 ON UT2.UserTypeCode = TD2.UserTypeId");
                    query.AppendLine("    INNER JOIN WF_Track AS T2 ON TD2.TrackId = T2.TrackId");
                    query.AppendLine("    INNER JOIN WF_ResignationRequest AS R2 ON T2.TrackId = R2.DisclaimerTrackCode");
                    query.AppendLine("    WHERE R2.ResignationRequestCode = Signature.RequestCode");
                    query.AppendLine("      AND TD2.StepNumber = Signature.StepNumber");
                    query.AppendLine(") AS UT2");
                    query.AppendLine("WHERE Signature.RequestCode = @Id;");
                }

                return db.Query<ResignationRequestReportModel>(query.ToString(), new { Id = id }).ToList();
            }
        }
        /// <summary>
        /// Loads one row of request, employee, resignation reason and track data. The two-argument
        /// overload then enriches it.
        /// </summary>
        private ResignationRequestReportModel GetResignationRequestReport(long id)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString))
            {
                StringBuilder query = new StringBuilder();
                query.AppendLine("SELECT ");
                query.AppendLine("R.ResignationRequestCode, ");
                // A request without a posting date reports the database server's current time
                // instead of null.
                query.AppendLine("ISNULL(R.PostingDate, SYSDATETIME()) AS PostingDate, ");
                query.AppendLine("R.ResignationDate as LastWorkingDay, ");
                query.AppendLine("R.Closed, ");
                query.AppendLine("S.SignatureDate, ");
                query.AppendLine("E.Name as EmployeeName, ");
                query.AppendLine("E.Arabic_Name as EmployeeNameAR, ");
                query.AppendLine("E.LocationCode, ");
                query.AppendLine("E.IDpolice_station as IDpolice_station, ");
                query.AppendLine("E.GeneralTypeCode, ");
                query.AppendLine("E.SectionCode, ");
                query.AppendLine("E.PositionCode, ");
                query.AppendLine("E.DepartmentCode, ");
                query.AppendLine("E.HiringDate, ");
                query.AppendLine("E.CityCode, ");
                query.AppendLine("R.TrackCode, ");
                query.AppendLine("E.IdNumber, ");
                // Language 1 selects RR.Arabic_Name here and T.TrackName further down. The two
                // CASE expressions pick the same language for the same language value.
                query.AppendLine("CASE WHEN @Language = 1 THEN RR.Arabic_Name ELSE RR.Name END AS ResignationReason, ");
                query.AppendLine("R.EmployeeCode, ");
                query.AppendLine("R.Comment, ");
                query.AppendLine("E.IDpolice_station, ");
                query.AppendLine("CASE WHEN @Language = 1 THEN T.TrackName ELSE T.TrackNameEn END AS TrackName ");
                query.AppendLine("FROM dbo.WF_ResignationRequest R ");
                // Takes the date of the dated signature with the highest
                // ResignationRequestSignatureCode, which is not necessarily the latest date. With
                // no dated signature, SignatureDate is null and the request row is still returned.
                query.AppendLine("OUTER APPLY ( ");
                query.AppendLine(" SELECT TOP 1 S.SignatureDate ");
                query.AppendLine("FROM dbo.WF_ResignationRequestSignature S ");
                query.AppendLine("WHERE S.ResignationRequestCode = R.ResignationRequestCode ");
                query.AppendLine("AND S.SignatureDate IS NOT NULL ");
                query.AppendLine("ORDER BY S.ResignationRequestSignatureCode DESC ");
                query.AppendLine(") S ");
                // LEFT JOINs keep the request when its employee, reason or track row is missing.
                // Those columns then come back null, and later lookups keyed on them find nothing.
                query.AppendLine("LEFT JOIN dbo.Employees E ON R.EmployeeCode = E.EmployeeCode ");
                query.AppendLine("LEFT JOIN dbo.ResignationReasons RR ON R.ResignationCode = RR.ResignationCode ");
                query.AppendLine("LEFT JOIN dbo.WF_Track T ON R.TrackCode = T.TrackId ");
                // The request code column is cast to bigint so it compares directly with the long
                // id parameter.
                query.AppendLine("WHERE CAST(R.ResignationRequestCode AS bigint) = @Id; ");
                return db.QueryFirstOrDefault<ResignationRequestReportModel>(query.ToString(), new { Id = id, Language = (int)LanguageId });
            }
        }
        /// <summary>
        /// Reads the disclaimer signatures of a request with a display name and a status name in
        /// the current language. The enrichment code uses them to fill the DeptManagerSig slots.
        /// </summary>
        private List<DisclaimerRequestSignatureModel> GetDisclaimerRequestSignatures(int id)
        {

            using (IDbConnection db = new SqlConnection(ConnectionString))
            {
                StringBuilder query = new StringBuilder();
                // DisplayUserName on request type 1 decides whose name is shown. If that row is
                // missing, the variable stays NULL, "= 1" is not true, and the security user's own
                // name is used.
                query.AppendLine("DECLARE @displayUserName TINYINT;");
                query.AppendLine("SELECT @displayUserName = DisplayUserName");
                query.AppendLine("FROM WF_RequestType");
                query.AppendLine("WHERE RequestTypeId = CAST(1 AS INT);");
                query.AppendLine("SELECT ");
                // UserName is built as login, " - ", then a name. When the employee name is chosen
                // and there is no linked employee, that name is null, and under SQL Server's
                // default null concatenation the whole UserName becomes null.
                query.AppendLine("su.UserName + N' - ' + ");
                query.AppendLine("CASE ");
                query.AppendLine("WHEN @Language = 1 ");
                query.AppendLine("THEN CASE ");
                query.AppendLine("WHEN @displayUserName = 1 ");
                query.AppendLine("THEN e.Arabic_Name ");
                query.AppendLine("ELSE su.Arabic_Name ");
                query.AppendLine("END ");
                query.AppendLine("ELSE CASE ");
                query.AppendLine("WHEN @displayUserName = 1 ");
                query.AppendLine("THEN e.Name ");
                query.AppendLine("ELSE su.Name ");
                query.AppendLine("END ");
                query.AppendLine("END AS UserName, ");
                query.AppendLine("CASE ");
                query.AppendLine("WHEN @Language = 1 ");
                query.AppendLine("THEN rs.RequestStatusName ");
                query.AppendLine("ELSE rs.RequestStatusNameEn ");
                query.AppendLine("END AS ApprovalName, ");
                query.AppendLine("drs.SignatureDate,");
                query.AppendLine("drs.SignatureDateHijri,");
                query.AppendLine("drs.SignatureTime,");
                query.AppendLine("drs.SignatureComment,");
                query.AppendLine("drs.UserCode,");
                query.AppendLine("drs.SignatureCommentInverse ");
                query.AppendLine("FROM WF_DisclaimerRequestSignature drs ");
                query.AppendLine("INNER JOIN SecurityUser su ON drs.UserCode = su.SecurityUserCode ");
                query.AppendLine("LEFT JOIN Employees e ON su.EmployeeCode = e.EmployeeCode ");
                // The inner join drops any signature whose Approved value has no matching status
                // row. ApprovalName is that status's name in the current language.
                query.AppendLine("INNER JOIN WF_RequestStatus rs ON drs.Approved = rs.RequestStatusId ");
                query.AppendLine("WHERE drs.RequestCode = @Id;");
                return db.Query<DisclaimerRequestSignatureModel>(query.ToString(), new { Id = id, Language = (int)LanguageId }).ToList();
            }
        }
        /// <summary>
        /// Reads the minimal signature rows that drive the numbered Sig1 to Sig7 slots. Neither
        /// query has an ORDER BY, so the row order, and therefore which signer lands in which slot,
        /// follows the server's order.
        /// </summary>
        private List<ResignationSigModel> GetResignationRequestSignatureForReport(long id, int status)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString))
            {
                string query = "";
                if (status == 1)
                {
                    // Returns rows only when the request has DepartmentApproval = 1; otherwise the
                    // list is empty. Only this branch supplies UserTypeCode.
                    query = @"
                select s.SignatureDate , s.UserCode , s.UserTypeCode from WF_ResignationRequestSignature s
                join WF_ResignationRequest r on s.ResignationRequestCode = r.ResignationRequestCode
                where r.DepartmentApproval =1
                and s.ResignationRequestCode = @Id";
                }
                else
                {
                    // Disclaimer signatures carry no UserTypeCode, so it maps to null and the
                    // caller looks the type up per user. Approved is selected only in this branch.
                    query = @"SELECT 
                drs.SignatureDate,
                drs.UserCode,
                drs.Approved
                FROM WF_DisclaimerRequestSignature drs
                WHERE drs.RequestCode = @Id;";
                }
                return db.Query<ResignationSigModel>(query.ToString(), new { Id = id }).ToList();
            }
        }
        /// <summary>
        /// Loads the base request record, then fills display fields through lookups. Each lookup is
        /// keyed on a code from that record or on fixed unit codes. A missing lookup row leaves the
        /// matching field null. Everything is skipped when the base record is null.
        /// </summary>
        private ResignationRequestReportModel GetResignationRequestReport(long id, int status)
        {
            var report = GetResignationRequestReport(id);
            if (report != null)
            {
                // The position name always comes from Arabic_Name, whatever LanguageId is. The
                // residence-job rule further down may replace it.
                report.Position = DapperDataLayer.Query<string>(ConnectionString, "select Arabic_Name from Positions p  where p.PositionCode = @PositionCode", new Dictionary<string, object> { { "PositionCode", report.PositionCode } }).FirstOrDefault();
                // The row is dynamic. When no section matches, it is null, the null-conditional
                // leaves SectionName null, and the manager lookup is skipped.
                var section = DapperDataLayer.Query<dynamic>(ConnectionString, "select Arabic_Name, ManagerCode from Sections  where SectionCode = @SectionCode", new Dictionary<string, object> { { "SectionCode", report.SectionCode } }).FirstOrDefault();

                report.SectionName = section?.Arabic_Name;
                if (section?.ManagerCode != null)
                    report.SectionManager = DapperDataLayer.Query<string>(ConnectionString, string.Format("select Arabic_Name from employees where employeeCode = {0}", (object)section?.ManagerCode)).FirstOrDefault();

                var department = DapperDataLayer.Query<dynamic>(ConnectionString, "select Arabic_Name, ManagerCode from Departments  where DepartmentCode  = @DepartmentCode", new Dictionary<string, object> { { "DepartmentCode", report.DepartmentCode } }).FirstOrDefault();

                report.DepartmentName = department?.Arabic_Name;

                if (department?.ManagerCode != null)
                    report.DepartmentManager = DapperDataLayer.Query<string>(ConnectionString, string.Format("select Arabic_Name from employees where employeeCode = {0}", (object)department?.ManagerCode)).FirstOrDefault();


                if (report.HiringDate != null)
                {

                    // In a .NET custom format, "/" is the current culture's date separator, so the
                    // output changes with the thread culture. The two fields differ only in order:
                    // day first, or year first.
                    report.HiringDateStr = report.HiringDate.Value.Date.ToString("dd/MM/yyyy");
                    report.HiringDateStrAR = report.HiringDate.Value.Date.ToString("yyyy/MM/dd");
                }

                // GeneralTypeCode and EmployeeCode are formatted straight into the SQL. A null
                // value leaves "= " with nothing after it, and that query fails.
                var location = DapperDataLayer.Query<dynamic>(ConnectionString, "select Arabic_Name, Name from Location  where LocationCode  = @LocationCode", new Dictionary<string, object> { { "LocationCode", report.LocationCode } }).FirstOrDefault();
                report.locationEn = location?.Name;
                report.locationAr = location?.Arabic_Name;

                // The general type lookup runs only when a code is present.
                if (report.GeneralTypeCode != null)
                {
                    var generalType = DapperDataLayer.Query<dynamic>(ConnectionString, string.Format("select Arabic_Name, Name from GeneralTypes  where GeneralTypeCode = {0}", report.GeneralTypeCode)).FirstOrDefault();
                    report.GeneralTypeEn = generalType?.Name;
                    report.GeneralTypeAr = generalType?.Arabic_Name;
                }
                // Uses whatever row the company table returns first; there is no filter or
                // ordering.
                var company = DapperDataLayer.Query<Company>(ConnectionString, "select * from company").FirstOrDefault();


                if (company != null)
                {
                    report.CompanyEn = company.CompanyName;
                    report.CompanyAr = company.CompanyArabicName;
                }
                var city = DapperDataLayer.Query<dynamic>(ConnectionString, "select Arabic_Name,  Name from Cities  where CityCode = @CityCode", new Dictionary<string, object> { { "CityCode", report.CityCode } }).FirstOrDefault();


                if (city != null)
                {
                    report.Citiy = city.Name;
                    report.CitiyAR = city.Arabic_Name;
                }

                // Convert.ToBoolean on a string gives false for null and true for "true" in any
                // case. Other text such as "1" throws FormatException, and because this is outside
                // the try block, that exception reaches the caller.
                var isIdentityInResidencePosition = DapperDataLayer.Query<string>(ConnectionString, "select ConfigValue from ConfigParameter where ConfigKey='WF_NonSaudiPositionInResidence'").FirstOrDefault();
                // A missing employee row gives null, and null != 0 is true in C#. So only a
                // nationality code of exactly 0 skips the residence-job override below.
                var nationalityCode = DapperDataLayer.Query<byte?>(ConnectionString, string.Format("select NationalityCode from Employees  where EmployeeCode = {0}", report.EmployeeCode)).FirstOrDefault();
                if (Convert.ToBoolean(isIdentityInResidencePosition))
                    if (nationalityCode != 0)
                    {
                        // EmployeesExtend is keyed here by the employee code. A non-null
                        // ResidenceJob replaces the position name set earlier.
                        var position = DapperDataLayer.Query<string>(ConnectionString, string.Format("select ResidenceJob from EmployeesExtend  where EmployeeExtendCode = {0}", report.EmployeeCode)).FirstOrDefault();
                        if (position != null)
                            report.Position = position;
                    }
                // Fixed managers are looked up by hard-coded unit codes, and then their signatures
                // are matched. Any exception inside ends the whole block: fields after the failing
                // step stay unset, and the method goes on to the signature-image section. For
                // example, a null ManagerCode formats as "EmployeeCode = " and that query throws
                // here.
                try
                {
                    // Each pair reads the ManagerCode of one fixed unit, then that employee's
                    // Arabic name.
                    var technicalDepartmentManageCode = DapperDataLayer.Query<int?>(ConnectionString, "select ManagerCode from Departments  where DepartmentCode = '0510'").FirstOrDefault();
                    report.TechnicalAffairsManager = DapperDataLayer.Query<string>(ConnectionString, string.Format("select Arabic_Name from Employees  where EmployeeCode = {0}", technicalDepartmentManageCode)).FirstOrDefault();

                    var financialDepartmentManageCode = DapperDataLayer.Query<int?>(ConnectionString, "select ManagerCode from Departments  where DepartmentCode = '0310'").FirstOrDefault();
                    report.FinancialManager = DapperDataLayer.Query<string>(ConnectionString, string.Format("select Arabic_Name from Employees  where EmployeeCode = {0}", financialDepartmentManageCode)).FirstOrDefault();

                    var locationCodeInAA = 30;
                    var locationManageCodeInAA = DapperDataLayer.Query<int?>(ConnectionString, string.Format("select ManagerCode from Location  where LocationCode = {0}", locationCodeInAA)).FirstOrDefault();
                    report.LocationManager30 = DapperDataLayer.Query<string>(ConnectionString, string.Format("select Arabic_Name from Employees  where EmployeeCode = {0}", locationManageCodeInAA)).FirstOrDefault();

                    var sectionManageCodeInAcademy = DapperDataLayer.Query<int?>(ConnectionString, "select ManagerCode from Sections  where SectionCode = '011215'").FirstOrDefault();
                    report.SectionManagerAc = DapperDataLayer.Query<string>(ConnectionString, string.Format("select Arabic_Name from Employees  where EmployeeCode = {0}", sectionManageCodeInAcademy)).FirstOrDefault();

                    var locationManageCodeInBN = DapperDataLayer.Query<int?>(ConnectionString, string.Format("select ManagerCode from Location  where LocationCode = {0}", 50)).FirstOrDefault();
                    report.LocationManager50 = DapperDataLayer.Query<string>(ConnectionString, string.Format("select Arabic_Name from Employees  where EmployeeCode = {0}", locationManageCodeInBN)).FirstOrDefault();

                    var administrativeAffairsManageCode = DapperDataLayer.Query<int?>(ConnectionString, "select ManagerCode from Departments  where DepartmentCode = '0210'").FirstOrDefault();
                    report.AdministrativeAffairsManager = DapperDataLayer.Query<string>(ConnectionString, string.Format("select Arabic_Name from Employees  where EmployeeCode = {0}", administrativeAffairsManageCode)).FirstOrDefault();

                    var sectionServicesManageCode = DapperDataLayer.Query<int?>(ConnectionString, "select ManagerCode from Sections  where SectionCode = '022510'").FirstOrDefault();
                    report.SectionServicesManger = DapperDataLayer.Query<string>(ConnectionString, string.Format("select Arabic_Name from Employees  where EmployeeCode = {0}", sectionServicesManageCode)).FirstOrDefault();

                    // These are the disclaimer signatures of this request. Slots 1 to 8 are filled
                    // by matching each fixed manager's security user against the signers.
                    var sigsNative = GetDisclaimerRequestSignatures(report.ResignationRequestCode);

                    if (sigsNative.Count > 0)
                    {
                        // Query<int> with FirstOrDefault gives 0 when the employee has no security
                        // user, so only a signature with UserCode 0 could match. If the department
                        // lookup found nothing, reading ManagerCode throws and the catch ends the
                        // block.
                        int departmentUserCode = DapperDataLayer.Query<int>(ConnectionString, string.Format("select SecurityUserCode from SecurityUser  where EmployeeCode = {0}", (object)department.ManagerCode)).FirstOrDefault();
                        // Slot 1 is the employee's own department manager. Slots 2 to 8 follow the
                        // fixed managers in the order looked up above. Each slot takes that user's
                        // first signature. If one person manages two of these units, both slots
                        // show the same signature.
                        if (sigsNative.Any(p => p.UserCode == departmentUserCode))
                        {
                            report.DeptManagerSig1 = sigsNative.FirstOrDefault(p => p.UserCode == departmentUserCode).ApprovalName;
                            report.DeptManagerSigDate1 = sigsNative.FirstOrDefault(p => p.UserCode == departmentUserCode).SignatureDate;
                            report.DeptManagerSigNote1 = sigsNative.FirstOrDefault(p => p.UserCode == departmentUserCode).SignatureComment;
                        }

                        var managerTechnicalUserCode = DapperDataLayer.Query<int>(ConnectionString, string.Format("select SecurityUserCode from SecurityUser  where EmployeeCode = {0}", technicalDepartmentManageCode)).FirstOrDefault();
                        if (sigsNative.Any(p => p.UserCode == managerTechnicalUserCode))
                        {
                            report.DeptManagerSig2 = sigsNative.FirstOrDefault(p => p.UserCode == managerTechnicalUserCode).ApprovalName;
                            report.DeptManagerSigDate2 = sigsNative.FirstOrDefault(p => p.UserCode == managerTechnicalUserCode).SignatureDate;
                            report.DeptManagerSigNote2 = sigsNative.FirstOrDefault(p => p.UserCode == managerTechnicalUserCode).SignatureComment;

                        }

                        var financialUserCode = DapperDataLayer.Query<int>(ConnectionString, string.Format("select SecurityUserCode from SecurityUser  where EmployeeCode = {0}", financialDepartmentManageCode)).FirstOrDefault();
                        if (sigsNative.Any(p => p.UserCode == financialUserCode))
                        {
                            report.DeptManagerSig3 = sigsNative.FirstOrDefault(p => p.UserCode == financialUserCode).ApprovalName;
                            report.DeptManagerSigDate3 = sigsNative.FirstOrDefault(p => p.UserCode == financialUserCode).SignatureDate;
                            report.DeptManagerSigNote3 = sigsNative.FirstOrDefault(p => p.UserCode == financialUserCode).SignatureComment;

                        }

                        var managerLocationUserCode = DapperDataLayer.Query<int>(ConnectionString, string.Format("select SecurityUserCode from SecurityUser  where EmployeeCode = {0}", locationManageCodeInAA)).FirstOrDefault();
                        if (sigsNative.Any(p => p.UserCode == managerLocationUserCode))
                        {
                            report.DeptManagerSig4 = sigsNative.FirstOrDefault(p => p.UserCode == managerLocationUserCode).ApprovalName;
                            report.DeptManagerSigDate4 = sigsNative.FirstOrDefault(p => p.UserCode == managerLocationUserCode).SignatureDate;
                            report.DeptManagerSigNote4 = sigsNative.FirstOrDefault(p => p.UserCode == managerLocationUserCode).SignatureComment;

                        }

                        var managerSectionUserCode = DapperDataLayer.Query<int>(ConnectionString, string.Format("select SecurityUserCode from SecurityUser  where EmployeeCode = {0}", sectionManageCodeInAcademy)).FirstOrDefault();
                        if (sigsNative.Any(p => p.UserCode == managerSectionUserCode))
                        {
                            report.DeptManagerSig5 = sigsNative.FirstOrDefault(p => p.UserCode == managerSectionUserCode).ApprovalName;
                            report.DeptManagerSigDate5 = sigsNative.FirstOrDefault(p => p.UserCode == managerSectionUserCode).SignatureDate;
                            report.DeptManagerSigNote5 = sigsNative.FirstOrDefault(p => p.UserCode == managerSectionUserCode).SignatureComment;

                        }

                        var managerLocation50UserCode = DapperDataLayer.Query<int>(ConnectionString, string.Format("select SecurityUserCode from SecurityUser  where EmployeeCode = {0}", locationManageCodeInBN)).FirstOrDefault();
                        if (sigsNative.Any(p => p.UserCode == managerLocation50UserCode))
                        {
                            report.DeptManagerSig6 = sigsNative.FirstOrDefault(p => p.UserCode == managerLocation50UserCode).ApprovalName;
                            report.DeptManagerSigDate6 = sigsNative.FirstOrDefault(p => p.UserCode == managerLocation50UserCode).SignatureDate;
                            report.DeptManagerSigNote6 = sigsNative.FirstOrDefault(p => p.UserCode == managerLocation50UserCode).SignatureComment;

                        }


                        var managerAdministrativeUserCode = DapperDataLayer.Query<int>(ConnectionString, string.Format("select SecurityUserCode from SecurityUser  where EmployeeCode = {0}", administrativeAffairsManageCode)).FirstOrDefault();
                        if (sigsNative.Any(p => p.UserCode == managerAdministrativeUserCode))
                        {
                            report.DeptManagerSig7 = sigsNative.FirstOrDefault(p => p.UserCode == managerAdministrativeUserCode).ApprovalName;
                            report.DeptManagerSigDate7 = sigsNative.FirstOrDefault(p => p.UserCode == managerAdministrativeUserCode).SignatureDate;
                            report.DeptManagerSigNote7 = sigsNative.FirstOrDefault(p => p.UserCode == managerAdministrativeUserCode).SignatureComment;

                        }

                        var managerServicesSectionUserCode = DapperDataLayer.Query<int>(ConnectionString, string.Format("select SecurityUserCode from SecurityUser  where EmployeeCode = {0}", sectionServicesManageCode)).FirstOrDefault();
                        if (sigsNative.Any(p => p.UserCode == managerServicesSectionUserCode))
                        {
                            report.DeptManagerSig8 = sigsNative.FirstOrDefault(p => p.UserCode == managerServicesSectionUserCode).ApprovalName;
                            report.DeptManagerSigDate8 = sigsNative.FirstOrDefault(p => p.UserCode == managerServicesSectionUserCode).SignatureDate;
                            report.DeptManagerSigNote8 = sigsNative.FirstOrDefault(p => p.UserCode == managerServicesSectionUserCode).SignatureComment;

                        }
                    }
                }
                catch (Exception)
                {
                }
                // Turns on image signature slots. It is parsed with the same Convert.ToBoolean
                // rules, so a null value means off.
                var useReportSignature = DapperDataLayer.Query<string>(ConnectionString, "select ConfigValue from ConfigParameter where ConfigKey='WFUseSignatureReports'").FirstOrDefault();
                if (Convert.ToBoolean(useReportSignature))
                {
                    List<ResignationSigModel> sigList = new List<ResignationSigModel>();
                    // For an approved request, the Approved value is passed on. Whether it reaches
                    // the helper's DepartmentApproval branch depends on that enum member's numeric
                    // value.
                    if (status == (int)ResignationRequestStatus.Approved)
                    {
                        sigList = GetResignationRequestSignatureForReport(id, (int)ResignationRequestStatus.Approved);
                    }
                    else
                    {
                        // The EXISTS check returns one bit. When the request is absent, the list
                        // stays empty and no slots are filled.
                        var used = DapperDataLayer.Query<bool>(ConnectionString, $"SELECT CASE WHEN EXISTS \r\n                        (SELECT 1 \r\n                        FROM WF_ResignationRequest \r\n                        WHERE ResignationRequestCode = {id}) \r\n                        THEN CAST(1 AS bit) ELSE CAST(0 AS bit) END").FirstOrDefault();
                        if (used)
                        {
                            sigList = GetResignationRequestSignatureForReport(id, status);
                        }

                    }
                    // Names and signatures come from an Arabic-language repository, whatever this
                    // repository's LanguageId is.
                    SecurityUserRepository repo = new SecurityUserRepository(ConnectionString, Languages.Arabic);
                    for (int i = 0; i < sigList.Count; i++)
                    {
                        byte[] imageInByte = null;
                        int userCode = sigList[i].UserCode;
                        string imageSignature = repo.GetSignatureImageById(userCode);
                        string signatureName = repo.GetSignatureUserNameById(userCode);
                        // Only rows from the DepartmentApproval query carry a user type. For the
                        // rest, the type is looked up from the user.
                        int? userTypeId = sigList[i].UserTypeCode;
                        if (!userTypeId.HasValue)
                        {
                            userTypeId = repo.GetUserTypeId(userCode);
                        }
                        string signatureUserType, signatureUserTypeAr;
                        // If a type-name lookup fails, both names become empty strings. The slot
                        // still gets its date and user name.
                        try
                        {
                            signatureUserType = repo.GetSignatureUserTypeNameById(userTypeId);
                            signatureUserTypeAr = repo.GetSignatureUserTypeNameArById(userTypeId);
                        }
                        catch (Exception)
                        {
                            signatureUserType = string.Empty;
                            signatureUserTypeAr = string.Empty;
                        }
                        // Uses the same decoding and 130 by 100 resize as GetImageSig. When the
                        // user has no image, imageInByte stays null and the Sig slot is not
                        // assigned.
                        if (!string.IsNullOrEmpty(imageSignature))
                        {
                            MemoryStream memory = new MemoryStream(Convert.FromBase64String(imageSignature.Substring(imageSignature.IndexOf(',') + 1)));
                            Bitmap newImage = new Bitmap(Image.FromStream(memory), new Size(130, 100));
                            ImageConverter converter = new ImageConverter();
                            imageInByte = (byte[])converter.ConvertTo(newImage, typeof(byte[]));
                            newImage.Dispose();
                            memory.Close();
                        }

                        // Row i fills slot i + 1, up to seven slots. Rows from index 7 onward are
                        // still looked up but stored nowhere. Only the first row sets
                        // report.Approved.
                        if (i == 0)
                        {
                            if (!string.IsNullOrEmpty(imageSignature))
                            {
                                report.Sig1 = imageInByte;
                            }
                            report.SigDate1 = sigList[0].SignatureDate;
                            report.UserTypeNameSig1 = signatureUserType;
                            report.UserTypeNameArSig1 = signatureUserTypeAr;
                            report.UserNameSig1 = signatureName;
                            report.Approved = sigList[i].Approved;
                        }
                        if (i == 1)
                        {
                            if (!string.IsNullOrEmpty(imageSignature))
                            {
                                report.Sig2 = imageInByte;
                            }
                            report.SigDate2 = sigList[1].SignatureDate;
                            report.UserTypeNameSig2 = signatureUserType;
                            report.UserTypeNameArSig2 = signatureUserTypeAr;
                            report.UserNameSig2 = signatureName;
                        }
                        if (i == 2)
                        {
                            if (!string.IsNullOrEmpty(imageSignature))
                            {
                                report.Sig3 = imageInByte;
                            }
                            report.SigDate3 = sigList[2].SignatureDate;
                            report.UserTypeNameSig3 = signatureUserType;
                            report.UserTypeNameArSig3 = signatureUserTypeAr;
                            report.UserNameSig3 = signatureName;
                        }
                        if (i == 3)
                        {
                            if (!string.IsNullOrEmpty(imageSignature))
                            {
                                report.Sig4 = imageInByte;
                            }
                            report.SigDate4 = sigList[3].SignatureDate;
                            report.UserTypeNameSig4 = signatureUserType;
                            report.UserTypeNameArSig4 = signatureUserTypeAr;
                            report.UserNameSig4 = signatureName;
                        }
                        if (i == 4)
                        {
                            if (!string.IsNullOrEmpty(imageSignature))
                            {
                                report.Sig5 = imageInByte;
                            }
                            report.SigDate5 = sigList[4].SignatureDate;
                            report.UserTypeNameSig5 = signatureUserType;
                            report.UserTypeNameArSig5 = signatureUserTypeAr;
                            report.UserNameSig5 = signatureName;
                        }
                        if (i == 5)
                        {
                            if (!string.IsNullOrEmpty(imageSignature))
                            {
                                report.Sig6 = imageInByte;
                            }
                            report.SigDate6 = sigList[5].SignatureDate;
                            report.UserTypeNameSig6 = signatureUserType;
                            report.UserTypeNameArSig6 = signatureUserTypeAr;
                            report.UserNameSig6 = signatureName;
                        }
                        if (i == 6)
                        {
                            if (!string.IsNullOrEmpty(imageSignature))
                            {
                                report.Sig7 = imageInByte;
                            }
                            report.SigDate7 = sigList[6].SignatureDate;
                            report.UserTypeNameSig7 = signatureUserType;
                            report.UserTypeNameArSig7 = signatureUserTypeAr;
                            report.UserNameSig7 = signatureName;
                        }
                    }
                }
            }
            // Null when the base query found no request. Otherwise the record holds whatever the
            // lookups managed to fill.
            return report;
        }
    }
}
