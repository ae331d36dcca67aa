/*
 * Builds the data for a new-hire request report: a localized record of the request, the company
 * name, and, when the signature setting is on, up to seven approval signatures with images resized
 * to 130 by 100 pixels. GetNewHireReportDetails drives the flow. It calls
 * GetNewHireRequestReportBaseModel first, then GetNewHireReqSignatureById, and fills numbered
 * signature slots on the same model object it got back. GetNewHireImageReport is a separate,
 * lighter read that returns only the request code and the stored employee image.
 */
using Models.Base;
using Models.WorkFlow;
using Dapper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using DAL.Base45;
using System.Data;
using BLL.Base;
using Models.Personal;

namespace BLL.Common
{
    /// <summary>
    /// Queries here use the connection string and LanguageId held by the base repository; a
    /// LanguageId of 1 selects the Arabic name columns in every localized query in this class.
    /// </summary>
    public class ReportNewHireRequestRepository : BaseRepository
    {
        public ReportNewHireRequestRepository(string connectionString, Languages language) : base(connectionString, language)
        {

        }

        public ReportNewHireRequestModel GetNewHireReportDetails(int id)
        {


            // The base query must run first because every later step writes into the object it
            // returns.
            ReportNewHireRequestModel model = GetNewHireRequestReportBaseModel(id);

            StringBuilder query = new StringBuilder();
            // The company query has no WHERE clause, so the name comes from whichever Company row
            // is returned first.
            query.AppendLine(" SELECT CASE WHEN @LanguageId = 1 THEN CompanyArabicName ELSE CompanyName END  ");
            query.AppendLine("from Company ");
            string companyName = DapperDataLayer.Query<string>(ConnectionString, query.ToString(), new Dictionary<string, object> { { "LanguageId", (int)LanguageId } }).FirstOrDefault();
            model.CompanyName = companyName;
            // Convert.ToBoolean treats a missing setting (null) as false and accepts "true" or
            // "false" in any letter case. Any other text throws a FormatException.
            var IsSignatureUsed = DapperDataLayer.Query<string>(ConnectionString, "select ConfigValue from ConfigParameter where ConfigKey='WFUseSignatureReports'", null).FirstOrDefault();
            if (Convert.ToBoolean(IsSignatureUsed))
            {

                var signatures = GetNewHireReqSignatureById(id);
                #region Sig
                // The user repository is built with English here, independent of the report's
                // LanguageId; the Arabic user-type name is fetched through its own call instead.
                SecurityUserRepository rep = new SecurityUserRepository(ConnectionString, Languages.English);
                // Index i picks the report slot: signature 0 fills Sig1, 1 fills Sig2, up to 6
                // filling Sig7. Signatures beyond the seventh are still looked up and converted
                // but land in no slot.
                for (int i = 0; i < signatures.Count; i++)
                {
                    byte[] sig = null;
                    var userId = signatures[i].UserCode;
                    var userSig = rep.GetSignatureImageById(userId);
                    var userName = rep.GetSignatureUserNameById(userId);
                    var userTypeId = signatures[i].UserTypeCode;
                    // A signature row without its own user type falls back to the type currently
                    // assigned to the signing user.
                    if (userTypeId == null)
                        userTypeId = rep.GetUserTypeId(userId);
                    string userTypeName, userTypeNameAr;
                    // An exception from either type-name lookup leaves both names empty instead of
                    // ending the method. The image and user-name lookups above sit outside this
                    // try, so their exceptions still propagate.
                    try
                    {
                         userTypeName = rep.GetSignatureUserTypeNameById(userTypeId);
                         userTypeNameAr = rep.GetSignatureUserTypeNameArById(userTypeId);
                    }
                    catch (Exception)
                    {
                         userTypeName = string.Empty;
                         userTypeNameAr = string.Empty;
                    }

                    #region img to byte[]

                    // A user with no stored image leaves sig null and the slot's image assignment
                    // is skipped, so that slot keeps whatever the base query put there.
                    if (!string.IsNullOrEmpty(userSig))
                    {
                        // Keeps only the text after the first comma, so a value of the form
                        // "prefix,payload" becomes "payload". With no comma, IndexOf gives -1 and
                        // Substring(0) keeps the whole string as Base64.
                        string userSig2 = userSig.Substring(userSig.IndexOf(',') + 1);
                        var img = Convert.FromBase64String(userSig2);
                        MemoryStream memStream = new MemoryStream(img);
                        // The decoded image is stretched to a fixed 130×100 Bitmap whatever its
                        // original aspect ratio, then turned back into bytes by ImageConverter.
                        Bitmap resizedImage = new Bitmap(Image.FromStream(memStream), new Size(130, 100));
                        ImageConverter converter = new ImageConverter();
                        sig = (byte[])converter.ConvertTo(resizedImage, typeof(byte[]));
                        resizedImage.Dispose();
                        memStream.Close();
                    }
                    #endregion
                    #region set signature into model 

                    if (i == 0)
                    {
                        if (!string.IsNullOrEmpty(userSig))
                            model.Sig1 = sig;
                        // The date and names are copied even when the user has no image, so a slot
                        // can carry them without a picture.
                        model.SigDate1 = signatures[0].SignatureDate;
                        model.UserTypeNameSig1 = userTypeName;
                        model.UserTypeNameArSig1 = userTypeNameAr;
                        model.UserNameSig1 = userName;
                    }

                    if (i == 1)
                    {
                        if (!string.IsNullOrEmpty(userSig))
                            model.Sig2 = sig;
                        model.SigDate2 = signatures[1].SignatureDate;
                        model.UserTypeNameSig2 = userTypeName;
                        model.UserTypeNameArSig2 = userTypeNameAr;
                        model.UserNameSig2 = userName;
                    }

                    if (i == 2)
                    {
                        if (!string.IsNullOrEmpty(userSig))
                            model.Sig3 = sig;
                        model.SigDate3 = signatures[2].SignatureDate;
                        model.UserTypeNameSig3 = userTypeName;
                        model.UserTypeNameArSig3 = userTypeNameAr;
                        model.UserNameSig3 = userName;
                    }

                    if (i == 3)
                    {
                        if (!string.IsNullOrEmpty(userSig))
                            model.Sig4 = sig;
                        model.SigDate4 = signatures[3].SignatureDate;
                        model.UserTypeNameSig4 = userTypeName;
                        model.UserTypeNameArSig4 = userTypeNameAr;
                        model.UserNameSig4 = userName;
                    }

                    if (i == 4)
                    {
                        if (!string.IsNullOrEmpty(userSig))
                            model.Sig5 = sig;
                        model.SigDate5 = signatures[4].SignatureDate;
                        model.UserTypeNameSig5 = userTypeName;
                        model.UserTypeNameArSig5 = userTypeNameAr;
                        model.UserNameSig5 = userName;
                    }

                    if (i == 5)
                    {
                        if (!string.IsNullOrEmpty(userSig))
                            model.Sig6 = sig;
                        model.SigDate6 = signatures[5].SignatureDate;
                        model.UserTypeNameSig6 = userTypeName;
                        model.UserTypeNameArSig6 = userTypeNameAr;
                        model.UserNameSig6 = userName;
                    }

                    if (i == 6)
                    {
                        if (!string.IsNullOrEmpty(userSig))
                            model.Sig7 = sig;
                        model.SigDate7 = signatures[6].SignatureDate;
                        model.UserTypeNameSig7 = userTypeName;
                        model.UserTypeNameArSig7 = userTypeNameAr;
                        model.UserNameSig7 = userName;
                    }
                    #endregion
                }
                #endregion
            }
            return model;
                
        }

        /// <summary>
        /// LEFT JOINs keep the request row when its department, division, section, position or
        /// employee is missing, leaving those columns null. The method returns null when no request
        /// has the given code.
        /// </summary>
        public ReportNewHireRequestModel GetNewHireRequestReportBaseModel(int id)
        {
            using (IDbConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionString))
            {
                StringBuilder query = new StringBuilder();
                query.AppendLine("SELECT newHireRequest.NewHireRequestCode,newHireRequest.EmployeeCode, ");
                query.AppendLine("CASE WHEN @LanguageId = 1 THEN newHireRequest.Arabic_Name ELSE newHireRequest.Name END AS EmployeeName, ");
                query.AppendLine("newHireRequest.CreationDate, newHireRequest.ContractDate,newHireRequest.TrackCode,");
                query.AppendLine("newHireRequest.Closed,newHireRequest.TotalSalary, newHireRequest.LocationCode, ");
                query.AppendLine("CASE WHEN @LanguageId = 1 THEN department.Arabic_Name ELSE department.Name END AS Department, ");
                query.AppendLine("CASE WHEN @LanguageId = 1 THEN division.Arabic_Name ELSE division.Name END AS Division, ");
                query.AppendLine("CASE WHEN @LanguageId = 1 THEN section.Arabic_Name ELSE section.Name END AS Section, ");
                query.AppendLine("CASE WHEN @LanguageId = 1 THEN position.Arabic_Name ELSE position.Name END AS PositionName, ");
                // Dapper maps columns by name, so the Budjet alias is the name under which the
                // budget reaches the model.
                query.AppendLine("position.MinimumSalary, position.MaximumSalary, position.Budget AS Budjet, ");
                query.AppendLine("position.Actual,employee.HiringDate, newHireRequest.EmployeeImage ");
                query.AppendLine("FROM WF_NewHireRequest newHireRequest ");
                query.AppendLine("LEFT JOIN Departments department ON department.DepartmentCode = newHireRequest.DepartmentCode ");
                query.AppendLine("LEFT JOIN Divisions division ON division.DivisionCode = newHireRequest.DivisionCode ");
                query.AppendLine("LEFT JOIN Sections section ON section.SectionCode = newHireRequest.SectionCode ");
                query.AppendLine("LEFT JOIN Positions position ON position.PositionCode = newHireRequest.PositionCode ");
                // Only HiringDate comes from the employee join; the employee name comes from the
                // request's own Name and Arabic_Name columns.
                query.AppendLine("LEFT JOIN Employees employee ON employee.EmployeeCode = newHireRequest.EmployeeCode ");
                query.AppendLine("WHERE newHireRequest.NewHireRequestCode = @Id ");
                return conn.Query<ReportNewHireRequestModel>(query.ToString(), new { id, LanguageId }).FirstOrDefault();
            }
        }

        /// <summary>
        /// The query has no ORDER BY, so signatures come back in database order, and that order
        /// decides which report slot each one fills.
        /// </summary>
        private List< NewHireRequestSignatureModel> GetNewHireReqSignatureById(int id)
        {
            StringBuilder query = new StringBuilder();
            query.AppendLine("SELECT ");
            query.AppendLine("NewHireRequestSignatureCode,SignatureDate, ");
            query.AppendLine("UserCode,UserTypeCode,SignatureTime ");
            query.AppendLine("FROM WF_NewHireRequestSignature newHireSig ");
            query.AppendLine("JOIN WF_NewHireRequest newHireReq ON newHireReq.NewHireRequestCode = newHireSig.NewHireRequestCode ");
            // The parent request's DepartmentApproval must be 1; otherwise the list is empty and
            // the report carries no signatures.
            query.AppendLine("WHERE newHireReq.DepartmentApproval = 1 ");
            query.AppendLine("AND newHireSig.NewHireRequestCode = @Id ");
            query.AppendLine("AND newHireSig.SignatureDate IS NOT NULL ");
            // ISNULL turns a null time into an empty string, so rows with a null or empty
            // SignatureTime are both excluded, along with rows whose date is null.
            query.AppendLine("AND ISNULL(newHireSig.SignatureTime, '') <> '' ");
            return DapperDataLayer.Query<NewHireRequestSignatureModel>(ConnectionString, query.ToString(), new Dictionary<string, object> { { "Id", id } }).ToList();          

        }

        /// <summary>
        /// Only NewHireRequestCode and EmployeeImage are selected, so every other property of the
        /// returned model keeps its default. The result is null when the code matches no request.
        /// </summary>
        public ReportNewHireRequestModel GetNewHireImageReport(int id)
        {
            StringBuilder query = new StringBuilder();
            query.AppendLine("SELECT ");
            query.AppendLine("NewHireRequestCode,EmployeeImage ");
            query.AppendLine("FROM WF_NewHireRequest ");
            query.AppendLine("Where NewHireRequestCode = @Id ");
            return DapperDataLayer.Query<ReportNewHireRequestModel>(ConnectionString, query.ToString(), new Dictionary<string, object> { { "Id", id } }).FirstOrDefault();
        }
    }
}
