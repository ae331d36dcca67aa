/*
 * Builds the data model for a printable permission-request report. GetPermissionReportDetails is
 * the entry point. It loads the request row with its employee, permission type, kind and mission
 * place joined in. It then adds the employee's Arabic position and department, a formatted date
 * and an Arabic weekday name. When the WFUseSignatureReports config value is true, it also reads
 * the request's completed signatures and copies each signer's resized image, names, user-type
 * names and date into numbered slots on the model. Every query opens its own SqlConnection from
 * the inherited ConnectionString and maps rows with Dapper.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BLL.Base;
using Models.WorkFlow;
using DAL.Base45;
using Models.Base;
using Models.Common;
using System.Data;
using System.Data.SqlClient;
using Dapper;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace BLL.Common
{
    /// <summary>
    /// Report data access for permission requests; the class declares no fields of its own and
    /// relies on the connection string and language kept by the base repository.
    /// </summary>
    public class ReportPermissionRequestRepository : BaseRepository
    {
        /// <summary>
        /// Both arguments go straight to the base repository; the language later decides whether
        /// the base-model query returns Arabic or English names.
        /// </summary>
        public ReportPermissionRequestRepository(string connectionString, Languages language)
           : base(connectionString, language)
        {
        }
      
        /// <summary>
        /// Returns null when no request has the given id, skipping every further lookup; otherwise
        /// returns the base model enriched with employee, date and, if enabled, signature data.
        /// </summary>
        public PermissionRequestReportMode GetPermissionReportDetails(long id)
        {
            PermissionRequestReportMode modeModel = GetPermissionRequestReportBaseModel(id);

            if (modeModel != null)
            {
                // The employee lookup may return null for an employee code with no Employees row,
                // in which case position and department are left null.
                RequestEmployeeDataReportModel empInfo = GetRequestEmployeeInfo(modeModel.EmployeeId);

                modeModel.PositionName = empInfo?.PositionNameAr;
                modeModel.DepartmentAR = empInfo?.DepartmentName;
                // The custom format gives a two-digit day and month and a four-digit year; the '/'
                // in a custom format is replaced by the current culture's date separator.
                modeModel.RequestDate = modeModel.PermissionsDate.ToString("dd/MM/yyyy");
                modeModel.RequestDay = DayNameAr(modeModel.PermissionsDate);
                var UseSignatureReportsString = DapperDataLayer.Query<string>(ConnectionString, "select ConfigValue from ConfigParameter where ConfigKey='WFUseSignatureReports'", (IDictionary<string, object>)null).FirstOrDefault();
                // FirstOrDefault yields null when the config key is missing, and Convert.ToBoolean
                // turns a null string into false, so a missing key turns signatures off. Any text
                // other than true or false (case-insensitive) makes Convert.ToBoolean throw a
                // FormatException.
                bool UseSignatureReports = Convert.ToBoolean(UseSignatureReportsString);

                if (UseSignatureReports)
                {

                    // Only signatures of a department-approved request with both date and time set
                    // come back; slot numbers follow the order in which these rows are returned.
                    List<PermissionRequestSignatureModel> PermSig = GetPermissionRequestSig(id);

                    // One user repository serves every signer; it is created with English as its
                    // language whatever this repository's language is.
                    SecurityUserRepository sr = new SecurityUserRepository(ConnectionString, Languages.English);
                    for (int i = 0; i < PermSig.Count; i++)
                    {
                        byte[] imgArray = null;
                        var userId = PermSig[i].UserId;
                        var base64String = sr.GetSignatureImageById(userId);
                        var user = sr.GetSignatureUserNameById(userId);
                        var userAr = sr.GetSignatureUserNameArById(userId);
                        // Prefers the user-type code stored on the signature row and asks the user
                        // repository only when that code is null.
                        var UserTypeId = PermSig[i].UserTypeCode ?? sr.GetUserTypeId(userId);
                        string UserTypeName;
                        string UserTypeNameAr;
                        // Any exception from either type-name lookup blanks both names rather than
                        // failing the whole report.
                        try
                        {
                            UserTypeName = sr.GetSignatureUserTypeNameById(UserTypeId);
                            UserTypeNameAr = sr.GetSignatureUserTypeNameArById(UserTypeId);
                        }
                        catch (Exception)
                        {
                            UserTypeName = string.Empty;
                            UserTypeNameAr = string.Empty;
                        }

                        // Decoding starts after the first comma, which strips a data-URI header:
                        // for "data:image/png;base64,AAAA" only "AAAA" is decoded. With no comma,
                        // IndexOf gives -1, so the substring starts at 0 and the whole string is
                        // decoded. The image is then scaled to 130 by 100 pixels and turned back
                        // into bytes.
                        if (!string.IsNullOrEmpty(base64String))
                        {

                            MemoryStream memStream = new MemoryStream(Convert.FromBase64String(base64String.Substring(base64String.IndexOf(',') + 1)));
                            Bitmap img = new Bitmap(Image.FromStream(memStream), new Size(130, 100));
                            ImageConverter converter = new ImageConverter();
                            imgArray = (byte[])converter.ConvertTo(img, typeof(byte[]));
                            // The bitmap is disposed and the stream closed only after the
                            // converter has copied the bytes out, since the conversion reads from
                            // the bitmap.
                            img.Dispose();
                            memStream.Close();

                        }
                        // The index picks the numbered slot: row 0 fills the Sig1 fields, row 1
                        // the Sig2 fields, and so on up to row 6 filling Sig7. Rows past the
                        // seventh match no branch and are not placed on the model. A signer with
                        // no image leaves that slot's image unset but still gets the date and
                        // names.
                        if (i == 0)
                        {
                            if (!string.IsNullOrEmpty(base64String))
                            {
                                modeModel.Sig1 = imgArray;
                            }
                            modeModel.SigDate1 = PermSig[0].SignatureDate;
                            modeModel.UserTypeNameSig1 = UserTypeName;
                            modeModel.UserTypeNameArSig1 = UserTypeNameAr;
                            modeModel.UserNameSig1 = user;
                            modeModel.UserNameSigAr1 = userAr;
                        }
                        if (i == 1)
                        {
                            if (!string.IsNullOrEmpty(base64String))
                            {
                                modeModel.Sig2 = imgArray;
                            }
                            modeModel.SigDate2 = PermSig[1].SignatureDate;
                            modeModel.UserTypeNameSig2 = UserTypeName;
                            modeModel.UserTypeNameArSig2 = UserTypeNameAr;
                            modeModel.UserNameSig2 = user;
                            modeModel.UserNameSigAr2 = userAr;
                        }
                        if (i == 2)
                        {
                            if (!string.IsNullOrEmpty(base64String))
                            {
                                modeModel.Sig3 = imgArray;
                            }
                            modeModel.SigDate3 = PermSig[2].SignatureDate;
                            modeModel.UserTypeNameSig3 = UserTypeName;
                            modeModel.UserTypeNameArSig3 = UserTypeNameAr;
                            modeModel.UserNameSig3 = user;
                            modeModel.UserNameSigAr3 = userAr;
                        }
                        if (i == 3)
                        {
                            if (!string.IsNullOrEmpty(base64String))
                            {
                                modeModel.Sig4 = imgArray;
                            }
                            modeModel.SigDate4 = PermSig[3].SignatureDate;
                            modeModel.UserTypeNameSig4 = UserTypeName;
                            modeModel.UserTypeNameArSig4 = UserTypeNameAr;
                            modeModel.UserNameSig4 = user;
                            modeModel.UserNameSigAr4 = userAr;
                        }
                        if (i == 4)
                        {
                            if (!string.IsNullOrEmpty(base64String))
                            {
                                modeModel.Sig5 = imgArray;
                            }
                            modeModel.SigDate5 = PermSig[4].SignatureDate;
                            modeModel.UserTypeNameSig5 = UserTypeName;
                            modeModel.UserTypeNameArSig5 = UserTypeNameAr;
                            modeModel.UserNameSig5 = user;
                        }
                        if (i == 5)
                        {
                            if (!string.IsNullOrEmpty(base64String))
                            {
                                modeModel.Sig6 = imgArray;
                            }
                            modeModel.SigDate6 = PermSig[5].SignatureDate;
                            modeModel.UserTypeNameSig6 = UserTypeName;
                            modeModel.UserTypeNameArSig6 = UserTypeNameAr;
                            modeModel.UserNameSig6 = user;
                        }
                        if (i == 6)
                        {
                            if (!string.IsNullOrEmpty(base64String))
                            {
                                modeModel.Sig7 = imgArray;
                            }
                            modeModel.SigDate7 = PermSig[6].SignatureDate;
                            modeModel.UserTypeNameSig7 = UserTypeName;
                            modeModel.UserTypeNameArSig7 = UserTypeNameAr;
                            modeModel.UserNameSig7 = user;
                        }
                    }
                }
            }
            return modeModel;
        }

        /// <summary>
        /// Builds one SELECT over WF_PermissionRequest using left joins. A request row is therefore
        /// still returned when its employee, type, kind or mission place is missing, and those
        /// columns map to null. FirstOrDefault returns null when no request matches the id.
        /// </summary>
        private PermissionRequestReportMode GetPermissionRequestReportBaseModel(long id)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString))
            {

                StringBuilder Query = new StringBuilder();

                Query.AppendLine("select");
                Query.AppendLine("PermissionRequest.EmployeeId,");
                Query.AppendLine("PermissionRequest.PermissionRequestId,");
                // A @LanguageId of 1 selects the Arabic_Name columns for the employee, permission
                // type and kind; any other value selects Name.
                Query.AppendLine("CASE WHEN @LanguageId = 1 THEN employee.Arabic_Name ELSE employee.Name END AS EmployeeName,");
                Query.AppendLine("employee.LocationCode as LocationCode,");
                Query.AppendLine("Case WHEN @LanguageId = 1 Then TimePermissionsTypes.Arabic_Name else TimePermissionsTypes.Name end as PermissionType,");
                Query.AppendLine("MissionPlace.Name as MissionPlace,");
                Query.AppendLine("MissionPlace.Arabic_Name as MissionPlaceAr,");
                Query.AppendLine("MissionPlaceLevel.Amount as MissionPlaceLevel_Amount,");
                Query.AppendLine("employee.DepartmentCode as DepartmentCode,");
                Query.AppendLine("Case when @LanguageId = 1 then TimePermissionsKinds.Arabic_Name else TimePermissionsKinds.Name end as PermissionStatus,");
                Query.AppendLine("PermissionRequest.PermissionsDate as PermissionsDate,");
                Query.AppendLine("PermissionRequest.PermissionsDateHijri as PermissionsDateHijri,");
                Query.AppendLine("PermissionRequest.TimeFrom as TimeFrom,");
                Query.AppendLine("PermissionRequest.TimeTo as TimeTo,");
                Query.AppendLine("PermissionRequest.TotalMinutes as TotalMinutes,");
                Query.AppendLine("PermissionRequest.Reason as Reason,");
                Query.AppendLine("employee.PositionCode as PositionCode,");
                Query.AppendLine("PermissionRequest.AddDate as AddDate,");
                Query.AppendLine("PermissionRequest.TrackCode as TrackCode,");
                Query.AppendLine("PermissionRequest.Closed as Closed");
            

                Query.AppendLine("from WF_PermissionRequest PermissionRequest");
                Query.AppendLine("left join Employees employee on PermissionRequest.EmployeeId = employee.EmployeeCode");
                Query.AppendLine("left join TimePermissionsTypes TimePermissionsTypes on PermissionRequest.TimePermissionCode = TimePermissionsTypes.TimePermissionCode");
                Query.AppendLine("left join TimePermissionsKinds TimePermissionsKinds on PermissionRequest.ComeLateOrOutEarly = TimePermissionsKinds.ComeLateOrOutEarly");
                Query.AppendLine("left join WF_MissionPlace MissionPlace on PermissionRequest.MissionPlaceCode = MissionPlace.MissionPlaceCode");
                // The amount is matched on both the mission place and the employee's LevelCode, so
                // it is null when no level row exists for that employee's level.
                Query.AppendLine("left join WF_MissionPlaceLevel MissionPlaceLevel on MissionPlace.MissionPlaceCode = MissionPlaceLevel.MissionPlaceCode and MissionPlaceLevel.LevelCode = employee.LevelCode");
                
                Query.AppendLine("where PermissionRequest.PermissionRequestId = @Id");
                

                // LanguageId is cast to int so the SQL comparisons with 1 use the enum's numeric
                // value.
                return db.Query<PermissionRequestReportMode>(Query.ToString(), new { Id = id, LanguageId = (int)LanguageId }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Loads one employee's location, position, city and department names by employee code.
        /// Returns null when no Employees row has that code, which the caller handles with
        /// null-conditional access.
        /// </summary>
        private RequestEmployeeDataReportModel GetRequestEmployeeInfo(int empCode)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString))
            {

                StringBuilder Query = new StringBuilder();
               
                Query.AppendLine(" SELECT");
                Query.AppendLine(" employee.DepartmentCode,employee.LocationCode,employee.Arabic_Name ,employee.Name,loc.Name AS LocationName, loc.Arabic_Name  As LocationNameAr ,");
                Query.AppendLine(" employee.PositionCode, pos.Arabic_Name AS PositionNameAr,");
                Query.AppendLine(" City.Name AS CityName,City.Arabic_Name AS CityNameAr ,Departments.Arabic_Name As DepartmentName");
                Query.AppendLine(" FROM Employees employee");
                Query.AppendLine(" LEFT JOIN Location loc ON loc.LocationCode = employee.LocationCode");
                Query.AppendLine(" LEFT JOIN Positions pos ON pos.PositionCode = employee.PositionCode");
                Query.AppendLine(" LEFT JOIN Cities City ON City.CityCode = employee.CityCode");
                Query.AppendLine(" LEFT JOIN Departments  ON Departments.DepartmentCode = employee.DepartmentCode");
                Query.AppendLine(" WHERE employee.EmployeeCode = @empCode");
                return db.Query<RequestEmployeeDataReportModel>(Query.ToString(), new { empCode = empCode }).FirstOrDefault();
            
            }
        }

  
        /// <summary>
        /// Returns the Arabic department name for a code, or null through QueryFirstOrDefault when
        /// no row matches.
        /// </summary>
        private string GetDepartmentNameAr(string departmentCode)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString))
            {

                StringBuilder Query = new StringBuilder();
                Query.AppendLine("select");
                Query.AppendLine("Arabic_Name from");
                Query.AppendLine("Departments");
                Query.AppendLine("where DepartmentCode =@DepartmentCode");

                return db.QueryFirstOrDefault<string>(Query.ToString(), new { DepartmentCode = departmentCode });
            }
        }

        /// <summary>
        /// Returns the Arabic position name for a code, or null when no row matches.
        /// </summary>
        private string GetPositionName(string positionCode)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString))
            {

                StringBuilder Query = new StringBuilder();
                Query.AppendLine("select");
                Query.AppendLine("Arabic_Name From");
                Query.AppendLine("Positions where PositionCode = @PositionCode");
                return db.QueryFirstOrDefault<string>(Query.ToString(), new { PositionCode = positionCode });
            }
        }

      

        /// <summary>
        /// Joins each signature to its request so that the request's DepartmentApproval flag can
        /// filter rows. select * returns the columns of both tables, and Dapper fills the model
        /// properties whose names match.
        /// </summary>
        private List<PermissionRequestSignatureModel> GetPermissionRequestSig(long id)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString))
            {

                StringBuilder Query = new StringBuilder();
                Query.AppendLine("select * from WF_PermissionRequestSignature s");
                Query.AppendLine("join WF_PermissionRequest r on s.PermissionRequestId = r.PermissionRequestId");
                Query.AppendLine("where s.PermissionRequestId = @Id");
                // A request that is not department-approved yields an empty list, which leaves
                // every signature slot on the model unset.
                Query.AppendLine("and r.DepartmentApproval =1");
                Query.AppendLine("and s.SignatureDate is not null");
                Query.AppendLine("and s.SignatureTime is not null");

                return db.Query<PermissionRequestSignatureModel>(Query.ToString(), new { Id = id }).ToList();
            }
        }



        /// <summary>
        /// Maps the weekday to its Arabic name for the report's day field. The default branch keeps
        /// the empty string and is reached only for a DayOfWeek value outside the seven defined
        /// days.
        /// </summary>
        private string DayNameAr(DateTime date)
        {
            string dayNameAr = string.Empty;
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Saturday:
                    dayNameAr = "السبت";
                    break;

                case DayOfWeek.Sunday:
                    dayNameAr = "الأحد";
                    break;

                case DayOfWeek.Monday:
                    dayNameAr = "الاثنين";
                    break;

                case DayOfWeek.Tuesday:
                    dayNameAr = "الثلاثاء";
                    break;

                case DayOfWeek.Wednesday:
                    dayNameAr = "الاربعاء";
                    break;

                case DayOfWeek.Thursday:
                    dayNameAr = "الخميس";
                    break;

                case DayOfWeek.Friday:
                    dayNameAr = "الجمعة";
                    break;
                default:
                    break;
               
            }
            return dayNameAr;
        }
    }
}
