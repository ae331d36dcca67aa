/*
 * Assembles a penalty request report on one model object. The model carries a localized record
 * with employee, penalty, creator and approval-status names, and the employee's position, location
 * and city in both languages. It also gets a discount taken from the penalty catalogue when the
 * request stores none, and up to seven signatures when the signature setting is enabled.
 * GetReportDetails runs the steps in order: GetPenaltyRequestReportBaseModel, then
 * GetRequestEmployeeInfo with the employee code that query returned, then the discount fallback,
 * then GetPenaltyReqSignatureById. Signature images are Base64 text decoded and resized to 130 by
 * 100 pixels. GetDepartmentName is not called anywhere in this class.
 */
using BLL.Base;
using Dapper;
using DAL.Base45;
using DAL.WorkFlow;
using Models.Base;
using Models.Personal;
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
    /// <summary>
    /// Localized queries pick Arabic columns when LanguageId is 1 and English ones otherwise;
    /// LanguageId and the connection string come through the base repository.
    /// </summary>
    public class ReportPenaltyRequestRepository : BaseRepository
    {
        public ReportPenaltyRequestRepository(string connectionString, Languages language) : base(connectionString, language)
        {

        }

        public PenaltyRequestReportModel GetReportDetails(int id)
        {

            // The order of steps matters. The employee lookup needs EmployeeCode, and the discount
            // fallback needs PenaltyCode, PenaltyRepeat and both stored discounts, all taken from
            // this base query.
            PenaltyRequestReportModel model = GetPenaltyRequestReportBaseModel(id);

            // Fill Employee Job info from Employees
            var employeeInfo = GetRequestEmployeeInfo(model.EmployeeCode);
            // Both language variants are copied whatever the LanguageId, unlike the CASE-selected
            // names of the base query.
            model.Position = employeeInfo.PositionNameEn;
            model.PositionAR = employeeInfo.PositionNameAr;
            model.locationEn = employeeInfo.LocationName;
            model.locationAr = employeeInfo.LocationNameAr;
            model.Citiy = employeeInfo.CityName;
            model.CitiyAR = employeeInfo.CityNameAr;

            // The catalogue is read only when the request stores neither discount. If either one
            // is set, both stored values are kept as they are.
            if (model.DiscountByDay == null && model.DiscountByValue == null)
            {
                StringBuilder queryPenaltiesList = new StringBuilder();
                queryPenaltiesList.AppendLine(" select PenaltyCode,AmountValue,Amount1,Amount2,Amount3,Amount4  ");
                queryPenaltiesList.AppendLine(" from PenaltiesList where PenaltyCode= @PenaltyCode");

                // Reads the catalogue row for the request's penalty: a fixed amount in AmountValue
                // and four day amounts chosen by the repeat count.
                var queryPenaltiesListModel = DapperDataLayer.Query<PenaltiesListModel>(this.ConnectionString, queryPenaltiesList.ToString(), new Dictionary<string, object> { { "PenaltyCode", model.PenaltyCode } }).FirstOrDefault();
                // A positive fixed amount wins and clears the day discount; a null, zero or
                // negative AmountValue falls through to the day amounts. Example: AmountValue 500
                // gives DiscountByValue 500 and DiscountByDay null.
                if (queryPenaltiesListModel.AmountValue != null && queryPenaltiesListModel.AmountValue > 0)
                {
                    model.DiscountByValue = (decimal?)queryPenaltiesListModel.AmountValue;
                    model.DiscountByDay = null;
                }
                else
                {
                    model.DiscountByValue = null;
                    // Repeat counts 1, 2 and 3 pick Amount1 to Amount3, and any other value,
                    // including 0 and anything above 3, takes Amount4. Example: AmountValue 0,
                    // PenaltyRepeat 2 and Amount2 of 3 give DiscountByDay 3 with DiscountByValue
                    // null; PenaltyRepeat 5 would use Amount4.
                    switch (model.PenaltyRepeat)
                    {
                        case 1:
                            model.DiscountByDay = (decimal?)queryPenaltiesListModel.Amount1;
                            break;
                        case 2:
                            model.DiscountByDay =(decimal?)queryPenaltiesListModel.Amount2;
                            break;
                        case 3:
                            model.DiscountByDay = (decimal?)queryPenaltiesListModel.Amount3;                         
                            break;

                        default:
                            model.DiscountByDay = (decimal?)queryPenaltiesListModel.Amount4;                            
                            break;
                    }
                }


            }

            // Convert.ToBoolean reads a missing setting (null) as false and accepts "true" or
            // "false" in any letter case. Other text throws a FormatException before any signature
            // is read.
            var IsSignatureUsed = DapperDataLayer.Query<string>(ConnectionString, "select ConfigValue from ConfigParameter where ConfigKey='WFUseSignatureReports'", null).FirstOrDefault();
            if (Convert.ToBoolean(IsSignatureUsed))
            {
                // These rows are filtered only by department approval, not by signature date or
                // time, so a row whose SignatureDate is null can still take a slot.
                var signatures = GetPenaltyReqSignatureById(id);
                #region Sig
                // Here the user repository takes the report's own LanguageId.
                SecurityUserRepository rep = new SecurityUserRepository(ConnectionString, LanguageId);
                // Signature i fills slot i+1, so the first seven rows fill Sig1 to Sig7. Rows
                // after the seventh are still looked up and converted but stored nowhere.
                for (int i = 0; i < signatures.Count; i++)
                {
                    byte[] sig = null;
                    var userId = signatures[i].UserCode;
                    var userSig = rep.GetSignatureImageById(userId);
                    var userName = rep.GetSignatureUserNameById(userId);
                    var userTypeId = signatures[i].UserTypeCode;
                    // A row without its own user type uses the type currently assigned to the
                    // signing user.
                    if (userTypeId == null)
                        userTypeId = rep.GetUserTypeId(userId);
                    string userTypeName, userTypeNameAr,userNameEn,userNameAr;
                    // All four name lookups share one try. If any of them throws, all four become
                    // empty, including names already fetched; a failing Arabic-name call therefore
                    // also blanks the English name and both type names. The image and UserName
                    // lookups above are outside the try, so their exceptions propagate.
                    try
                    {
                        userTypeName = rep.GetSignatureUserTypeNameById(userTypeId);
                        userTypeNameAr = rep.GetSignatureUserTypeNameArById(userTypeId);
                        userNameEn = rep.GetSignatureUserNameEnById(userId);
                        userNameAr = rep.GetSignatureUserNameArById(userId);
                    }
                    catch (Exception)
                    {
                        userTypeName = string.Empty;
                        userTypeNameAr = string.Empty;
                        userNameAr = string.Empty;
                        userNameEn = string.Empty;
                    }

                    #region img to byte[]

                    // With no stored image, sig stays null and the slot's image assignment below
                    // is skipped, leaving whatever the base query set.
                    if (!string.IsNullOrEmpty(userSig))
                    {
                        // Keeps the text after the first comma, turning "prefix,payload" into
                        // "payload". When there is no comma, IndexOf returns -1 and the whole
                        // string is decoded.
                        string userSig2 = userSig.Substring(userSig.IndexOf(',') + 1);
                        var img = Convert.FromBase64String(userSig2);
                        MemoryStream memStream = new MemoryStream(img);
                        // Stretches the decoded picture to exactly 130×100 whatever its
                        // proportions, then serializes the resized Bitmap to a byte array with
                        // ImageConverter.
                        Bitmap resizedImage = new Bitmap(Image.FromStream(memStream), new Size(130, 100));
                        ImageConverter converter = new ImageConverter();
                        sig = (byte[])converter.ConvertTo(resizedImage, typeof(byte[]));
                        resizedImage.Dispose();
                        memStream.Close();
                    }
                    #endregion
                    #region set signature into model 

                    // Each block fills one slot with the image, date, both type names and three
                    // user-name values: the plain lookup name plus separate English and Arabic
                    // ones.
                    if (i == 0)
                    {
                        if (!string.IsNullOrEmpty(userSig))
                            model.Sig1 = sig;
                        // Date and names are copied even when the image is missing, so a slot may
                        // show text with no picture.
                        model.SigDate1 = signatures[0].SignatureDate;
                        model.UserTypeNameSig1 = userTypeName;
                        model.UserTypeNameArSig1 = userTypeNameAr;
                        model.UserNameSig1 = userName;
                        model.UserNameArSig1 = userNameAr;
                        model.UserNameEnSig1 = userNameEn;
                    }

                    if (i == 1)
                    {
                        if (!string.IsNullOrEmpty(userSig))
                            model.Sig2 = sig;
                        model.SigDate2 = signatures[1].SignatureDate;
                        model.UserTypeNameSig2 = userTypeName;
                        model.UserTypeNameArSig2 = userTypeNameAr;
                        model.UserNameSig2 = userName;
                        model.UserNameArSig2 = userNameAr;
                        model.UserNameEnSig2 = userNameEn;
                    }

                    if (i == 2)
                    {
                        if (!string.IsNullOrEmpty(userSig))
                            model.Sig3 = sig;
                        model.SigDate3 = signatures[2].SignatureDate;
                        model.UserTypeNameSig3 = userTypeName;
                        model.UserTypeNameArSig3 = userTypeNameAr;
                        model.UserNameSig3 = userName;
                        model.UserNameArSig3 = userNameAr;
                        model.UserNameEnSig3 = userNameEn;
                    }

                    if (i == 3)
                    {
                        if (!string.IsNullOrEmpty(userSig))
                            model.Sig4 = sig;
                        model.SigDate4 = signatures[3].SignatureDate;
                        model.UserTypeNameSig4 = userTypeName;
                        model.UserTypeNameArSig4 = userTypeNameAr;
                        model.UserNameSig4 = userName;
                        model.UserNameArSig4 = userNameAr;
                        model.UserNameEnSig4 = userNameEn;
                    }

                    if (i == 4)
                    {
                        if (!string.IsNullOrEmpty(userSig))
                            model.Sig5 = sig;
                        model.SigDate5 = signatures[4].SignatureDate;
                        model.UserTypeNameSig5 = userTypeName;
                        model.UserTypeNameArSig5 = userTypeNameAr;
                        model.UserNameSig5 = userName;
                        model.UserNameArSig5 = userNameAr;
                        model.UserNameEnSig5 = userNameEn;
                    }

                    if (i == 5)
                    {
                        if (!string.IsNullOrEmpty(userSig))
                            model.Sig6 = sig;
                        model.SigDate6 = signatures[5].SignatureDate;
                        model.UserTypeNameSig6 = userTypeName;
                        model.UserTypeNameArSig6 = userTypeNameAr;
                        model.UserNameSig6 = userName;
                        model.UserNameArSig6 = userNameAr;
                        model.UserNameEnSig6 = userNameEn;
                    }

                    if (i == 6)
                    {
                        if (!string.IsNullOrEmpty(userSig))
                            model.Sig7 = sig;
                        model.SigDate7 = signatures[6].SignatureDate;
                        model.UserTypeNameSig7 = userTypeName;
                        model.UserTypeNameArSig7 = userTypeNameAr;
                        model.UserNameSig7 = userName;
                        model.UserNameArSig7 = userNameAr;
                        model.UserNameEnSig7 = userNameEn;
                    }
                    #endregion
                }
                #endregion
            }

            return model;
        }

        /// <summary>
        /// INNER JOINs on Employees and PenaltiesList mean a request whose employee or penalty has
        /// no match returns no row, and the method returns null. LEFT JOINs leave the creator,
        /// status and HR approver names null when those rows are missing.
        /// </summary>
        public PenaltyRequestReportModel GetPenaltyRequestReportBaseModel(int id)
        {
            using (IDbConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionString))
            {
                StringBuilder query = new StringBuilder();
                query.AppendLine("SELECT penaltyRequest.EmployeeCode, ");
                query.AppendLine("CASE WHEN @LanguageId = 1 THEN employee.Arabic_Name ELSE employee.Name END AS EmployeeName, ");
                query.AppendLine("employee.LocationCode , employee.DepartmentCode AS EmployeeDepartment, ");
                query.AppendLine("penaltyRequest.PenaltyDate,penaltyRequest.PenaltyDateHijri, ");
                query.AppendLine("CASE WHEN @LanguageId = 1 THEN penaltiesList.Arabic_Name ELSE penaltiesList.Name END AS PenaltyName, ");
                query.AppendLine("penaltyRequest.Comment,penaltyRequest.Closed,penaltyRequest.TrackCode, ");
                query.AppendLine("CASE WHEN @LanguageId = 1 THEN securityUser.Arabic_Name ELSE securityUser.Name END AS CreatorName, ");
                query.AppendLine("penaltyRequest.CreationDate, penaltyRequest.CreationDateHijri, ");
                // Status names use RequestStatusName for LanguageId 1 and RequestStatusNameEn
                // otherwise, so here the English text sits in the suffixed column.
                query.AppendLine("CASE WHEN @LanguageId = 1 THEN departmentStatus.RequestStatusName ELSE departmentStatus.RequestStatusNameEn END AS DepartmentApprovalName, ");
                query.AppendLine("CASE WHEN @LanguageId = 1 THEN HRStatus.RequestStatusName ELSE HRStatus.RequestStatusNameEn END AS HRApprovalName, ");
                query.AppendLine("CASE WHEN @LanguageId = 1 THEN HRApprovalUser.Arabic_Name ELSE HRApprovalUser.Name END AS HRApprovalUserName, ");
                query.AppendLine("penaltyRequest.HRApprovalDate, penaltyRequest.HRApprovalDateHijri,penaltyRequest.HRApprovalComment, ");
                // These four columns feed the discount fallback in GetReportDetails; the
                // next-month columns on the following line pass straight to the model.
                query.AppendLine("penaltyRequest.PenaltyCode, penaltyRequest.PenaltyRepeat, penaltyRequest.DiscountByDay, penaltyRequest.DiscountByValue, ");                
                query.AppendLine("penaltyRequest.MovePenaltyToNextMonth,penaltyRequest.DiscountByDayNextMonth,penaltyRequest.DiscountByValueNextMonth ");
                query.AppendLine("FROM WF_PenaltyRequest penaltyRequest ");
                query.AppendLine("INNER JOIN Employees employee ON penaltyRequest.EmployeeCode = employee.EmployeeCode ");               
                query.AppendLine("INNER JOIN PenaltiesList penaltiesList ON penaltyRequest.PenaltyCode = penaltiesList.PenaltyCode ");
                query.AppendLine("LEFT JOIN SecurityUser securityUser ON penaltyRequest.CreatedBy = securityUser.SecurityUserCode ");
                query.AppendLine("LEFT JOIN WF_RequestStatus departmentStatus ON penaltyRequest.DepartmentApproval = departmentStatus.RequestStatusId ");
                query.AppendLine("LEFT JOIN WF_RequestStatus HRStatus ON penaltyRequest.HRApproval = HRStatus.RequestStatusId ");
                query.AppendLine("LEFT JOIN SecurityUser HRApprovalUser ON penaltyRequest.HRApprovalUserCode =HRApprovalUser.SecurityUserCode ");

                query.AppendLine("WHERE penaltyRequest.PenaltyRequestCode = @Id ");
                return conn.Query<PenaltyRequestReportModel>(query.ToString(), new { id, LanguageId }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Only requests whose DepartmentApproval is 1 return rows. With no ORDER BY, the
        /// database's row order decides which slot each signature fills. SignatureTime is not
        /// selected here.
        /// </summary>
        private List<PenaltyRequestSignatureModel> GetPenaltyReqSignatureById(int id)
        {
            StringBuilder query = new StringBuilder();
            query.AppendLine(" select PenaltyRequestSignatureCode , SignatureDate,UserCode,UserTypeCode ");
            query.AppendLine(" from WF_PenaltyRequestSignature penaltyReqSignature ");
            query.AppendLine("JOIN WF_PenaltyRequest penaltyRequest ON penaltyRequest.PenaltyRequestCode = penaltyReqSignature.PenaltyRequestCode");
            query.AppendLine(" where penaltyRequest.DepartmentApproval = 1  and penaltyReqSignature.PenaltyRequestCode=@Id ");
            return DapperDataLayer.Query<PenaltyRequestSignatureModel>(ConnectionString, query.ToString(), new Dictionary<string, object> { { "Id", id } }).ToList();
        }


        /// <summary>
        /// Takes employee job data in both languages without looking at LanguageId, and returns
        /// null when no employee matches. LEFT JOINs keep the employee when the location, position
        /// or city is missing, leaving those names null.
        /// </summary>
        public RequestEmployeeDataReportModel GetRequestEmployeeInfo(int empCode)
        {
            using (IDbConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionString))
            {
                StringBuilder query = new StringBuilder();
                query.AppendLine(" SELECT");
                query.AppendLine(" employee.LocationCode,employee.Arabic_Name ,employee.Name,loc.Name AS LocationName, loc.Arabic_Name  As LocationNameAr ,");
                // Both the English and Arabic position names are selected.
                query.AppendLine(" employee.PositionCode, pos.Name AS PositionNameEn, pos.Arabic_Name AS PositionNameAr,");
                query.AppendLine(" City.Name AS CityName,City.Arabic_Name AS CityNameAr ");
                query.AppendLine(" FROM Employees employee");
                query.AppendLine(" LEFT JOIN Location loc ON loc.LocationCode = employee.LocationCode");
                query.AppendLine(" LEFT JOIN Positions pos ON pos.PositionCode = employee.PositionCode");
                query.AppendLine(" LEFT JOIN Cities City ON City.CityCode = employee.CityCode ");
                query.AppendLine(" WHERE employee.EmployeeCode = @empCode");
                return conn.Query<RequestEmployeeDataReportModel>(query.ToString(), new { empCode }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns the Arabic department name whatever the LanguageId, or null when no department
        /// has that code.
        /// </summary>
        public string GetDepartmentName(string departmentCode)
        {
            using (IDbConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionString))
            {
                StringBuilder query = new StringBuilder();
                query.AppendLine(" SELECT  Arabic_Name");
                query.AppendLine("  from Departments ");
                query.AppendLine(" where DepartmentCode = @DepartmentCode");
                return conn.Query<string>(query.ToString(), new { departmentCode }).FirstOrDefault();
            }
        }



    }
}
