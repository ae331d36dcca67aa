/*
 * Builds the data rows for promotion request reports by querying SQL Server through Dapper. Both
 * public methods start from GetPromotionRequestReportBaseModel, add the company name from
 * GetCompanyName and, when the WFUseSignatureReports configuration value reads as true, fill up to
 * seven signature slots using GetPromotionRequestSig and per-user lookups through
 * SecurityUserRepository. GetPromotionReportSalaryDetails keeps one row per detail line, while
 * GetPromotionReportDetails collapses them into one row whose amounts are totalled from
 * GetSalaryItemModels. Each query opens and disposes its own connection from ConnectionString, and
 * localized names follow the repository's language.
 */
namespace BLL.Common
{
    using BLL.Base;
    using DAL.Base45;
    using Models.Base;
    using Models.WorkFlow;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Dapper;
    using System.Data.SqlClient;

    /// <summary>
    ///  ReportPromotionRequestRepository
    /// </summary>
    public class ReportPromotionRequestRepository : BaseRepository
    {
        /// <summary>
        /// Hands the connection string and language to BaseRepository; every query here compares
        /// the language's integer value with 1 to choose the Arabic name columns over the default
        /// ones.
        /// </summary>
        public ReportPromotionRequestRepository(string connectionString, Languages languageId) : base(connectionString, languageId) { }

        /// <summary>
        ///  Get GetPromotionReportSalaryDetails Data For Report
        /// </summary>
        /// <param name="id">PromotionRequestCode</param>
        /// <returns>ReportPromotionRequestModel</returns>
        public List<ReportPromotionRequestModel> GetPromotionReportSalaryDetails(int id)
        {
            // The base query returns one row per detail line of the request, and only the first
            // row receives the company name and signatures. With no rows the empty list is
            // returned.
            List<ReportPromotionRequestModel> Model = GetPromotionRequestReportBaseModel(id);
            // An empty list means the request code matched nothing, or the request lacks a row
            // required by the base query's inner joins.
            if (Model.Count == 0)
            {
                return Model;
            }
            // Skipping this leaves CompanyName null on the first row, because only this method
            // sets it.
            Model[0].CompanyName = GetCompanyName();
            // Reads the switch that turns signature output on or off for the whole report.
            IEnumerable<string> UseSig = DapperDataLayer.Query<string>(ConnectionString, @"select ConfigValue from ConfigParameter where ConfigKey='WFUseSignatureReports'", null);
            // FirstOrDefault yields null when the key is missing, and Convert.ToBoolean turns null
            // into false, so no signatures are added. Text other than true or false, in any letter
            // case, throws FormatException here.
            bool HasSig = Convert.ToBoolean(UseSig.FirstOrDefault());
            if (HasSig)
            {
                // Rows come only for requests with DepartmentApproval = 1, and the query has no
                // ORDER BY, so the database's return order decides which signer lands in which
                // slot.
                List<PromotionRequestSignatureModel> UaserSig = GetPromotionRequestSig(id);
                // Built with the Arabic language whatever LanguageId holds; both the English and
                // Arabic type names are still requested explicitly below.
                var secUsersRepository = new SecurityUserRepository(ConnectionString, Languages.Arabic);
                for (int i = 0; i < UaserSig.Count; i++)
                {
                    // Reset on each pass so a signer without an image never receives the previous
                    // signer's bytes.
                    byte[] res = null;
                    int userCode = UaserSig[i].UserCode;
                    string signatureImage = secUsersRepository.GetSignatureImageById(userCode);
                    string signatureUser = secUsersRepository.GetSignatureUserNameById(userCode);
                    // A type code stored on the signature row wins; only when it is null is the
                    // user's type looked up, as in this example: UserTypeCode null for user 12
                    // means GetUserTypeId(12) supplies the value.
                    var UserTypeId = UaserSig[i].UserTypeCode ?? secUsersRepository.GetUserTypeId(userCode);
                    string signatureUserTypeName;
                    string signatureUserTypeNameAr;
                    // A failed lookup does not stop the report; both type names become empty
                    // strings, even if the English one had already been found.
                    try
                    {
                        signatureUserTypeName = secUsersRepository.GetSignatureUserTypeNameById(UserTypeId);
                        signatureUserTypeNameAr = secUsersRepository.GetSignatureUserTypeNameArById(UserTypeId);
                    }
                    catch (Exception)
                    {
                        signatureUserTypeName = string.Empty;
                        signatureUserTypeNameAr = string.Empty; ;
                    }


                    // Users without a stored image still fill the date and name fields of their
                    // slot, but the image field stays at its default.
                    if (!String.IsNullOrEmpty(signatureImage))
                    {
                        // Everything up to and including the first comma is dropped before Base64
                        // decoding, which removes a data URI header. With no comma, IndexOf
                        // returns -1, so Substring(0) decodes the whole string. Text that is not
                        // valid Base64 throws FormatException and ends the method.
                        MemoryStream ms1 = new MemoryStream(Convert.FromBase64String(signatureImage.Substring(signatureImage.IndexOf(',') + 1)));
                        // Scales every signature to 130 by 100 pixels, whatever the source's
                        // aspect ratio, so the report slots get images of one fixed size.
                        Bitmap _img = new Bitmap(Image.FromStream(ms1), new Size(130, 100));
                        ImageConverter converter = new ImageConverter();
                        // ImageConverter serializes the scaled bitmap to a byte array, the form
                        // the Sig fields store.
                        res = (byte[])converter.ConvertTo(_img, typeof(byte[]));
                        _img.Dispose();
                        ms1.Close();
                    }

                    // Signer index i maps to slot i + 1, so slot 1 takes the first row. Only
                    // indices 0 to 6 have slots; an eighth or later signer is fetched and
                    // converted but not stored.
                    if (i == 0)
                    {
                        if (!String.IsNullOrEmpty(signatureImage))
                        {

                            Model[0].Sig1 = res;

                        }
                        // Date, type names and user name are written unconditionally, so an empty
                        // image never hides who signed or when.
                        Model[0].SigDate1 = UaserSig[0].SignatureDate;
                        Model[0].UserTypeNameSig1 = signatureUserTypeName;
                        Model[0].UserTypeNameArSig1 = signatureUserTypeNameAr;
                        Model[0].UserNameSig1 = signatureUser;

                    }
                    if (i == 1)
                    {
                        if (!String.IsNullOrEmpty(signatureImage))
                        {

                            Model[0].Sig2 = res;

                        }
                        Model[0].SigDate2 = UaserSig[1].SignatureDate;
                        Model[0].UserTypeNameSig2 = signatureUserTypeName;
                        Model[0].UserTypeNameArSig2 = signatureUserTypeNameAr;
                        Model[0].UserNameSig2 = signatureUser;
                    }
                    if (i == 2)
                    {
                        if (!String.IsNullOrEmpty(signatureImage))
                        {

                            Model[0].Sig3 = res;
                        }
                        Model[0].SigDate3 = UaserSig[2].SignatureDate;
                        Model[0].UserTypeNameSig3 = signatureUserTypeName;
                        Model[0].UserTypeNameArSig3 = signatureUserTypeNameAr;
                        Model[0].UserNameSig3 = signatureUser;
                    }
                    if (i == 3)
                    {
                        if (!String.IsNullOrEmpty(signatureImage))
                        {

                            Model[0].Sig4 = res;

                        }
                        Model[0].SigDate4 = UaserSig[3].SignatureDate;
                        Model[0].UserTypeNameSig4 = signatureUserTypeName;
                        Model[0].UserTypeNameArSig4 = signatureUserTypeNameAr;
                        Model[0].UserNameSig4 = signatureUser;
                    }
                    if (i == 4)
                    {
                        if (!String.IsNullOrEmpty(signatureImage))
                        {

                            Model[0].Sig5 = res;
                        }
                        Model[0].SigDate5 = UaserSig[4].SignatureDate;
                        Model[0].UserTypeNameSig5 = signatureUserTypeName;
                        Model[0].UserTypeNameArSig5 = signatureUserTypeNameAr;
                        Model[0].UserNameSig5 = signatureUser;
                    }
                    if (i == 5)
                    {
                        if (!String.IsNullOrEmpty(signatureImage))
                        {

                            Model[0].Sig6 = res;

                        }
                        Model[0].SigDate6 = UaserSig[5].SignatureDate;
                        Model[0].UserTypeNameSig6 = signatureUserTypeName;
                        Model[0].UserTypeNameArSig6 = signatureUserTypeNameAr;
                        Model[0].UserNameSig6 = signatureUser;
                    }
                    if (i == 6)
                    {
                        if (!String.IsNullOrEmpty(signatureImage))
                        {

                            Model[0].Sig7 = res;

                        }
                        Model[0].SigDate7 = UaserSig[6].SignatureDate;
                        Model[0].UserTypeNameSig7 = signatureUserTypeName;
                        Model[0].UserTypeNameArSig7 = signatureUserTypeNameAr;
                        Model[0].UserNameSig7 = signatureUser;
                    }

                }
            }
            // When signatures are off or none exist, the rows come back with empty signature
            // fields and only the first row carries the company name.
            return Model;
        }
        /// <summary>
        ///  Get GetPromotionReportDetails Data For Report
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>ReportPromotionRequestModel</returns>
        public List<ReportPromotionRequestModel> GetPromotionReportDetails(int id)
        {

            // Gives one entry per detail line of the request, used below for the amount totals.
            // Since the base query inner-joins the same detail table, a request found below always
            // has at least one entry here.
            List<ReportPromotionRequestModel> salary = GetSalaryItemModels(id);
            // Collapses the per-detail rows of the base query into one row; the totals are
            // recomputed below from the salary items. If the request has no rows, or lacks the
            // employee or either department that the inner joins require, Model is null and an
            // empty list is returned.
            ReportPromotionRequestModel Model = GetPromotionRequestReportBaseModel(id).FirstOrDefault();
            if (Model == null)
            {
                return new List<ReportPromotionRequestModel>();
            }
            // Unlike the per-detail method, the single row is the first and only row, so it always
            // carries the company name.
            Model.CompanyName = GetCompanyName();
            // The first-row amounts from the base query are overwritten by totals across all
            // detail lines. For example, details with old 1000 and 500 and new 1100 and 600 give
            // OldAmount 1500 and NewAmount 1700.
            Model.OldAmount = salary.Select(p => p.OldAmount).Sum();
            Model.NewAmount = salary.Select(p => p.NewAmount).Sum();
            // Percentage increase rounded to three decimals; with the totals above, (1700 - 1500)
            // / 1500 * 100 = 13.3333 becomes 13.333, and 1000 to 1150 gives 15.
            Model.IncPercent = Math.Round((Model.NewAmount - Model.OldAmount) / (Model.OldAmount) * (100), 3);
            // Same switch as the per-detail method; a missing key counts as false, and unparseable
            // text throws.
            IEnumerable<string> UseSig =  DapperDataLayer.Query<string>(ConnectionString, @"select ConfigValue from ConfigParameter where ConfigKey='WFUseSignatureReports'", null);
            bool HasSig = Convert.ToBoolean(UseSig.FirstOrDefault());
           
            if (HasSig)
            {

                // Signers are limited to approved requests and come back in the database's order,
                // which fixes their slot numbers below.
                List<PromotionRequestSignatureModel> UaserSig = GetPromotionRequestSig(id);
                // The language passed here does not change the output, since both type name
                // variants are fetched separately.
                var secUsersRepository = new SecurityUserRepository(ConnectionString, Languages.Arabic);
                for (int i = 0; i < UaserSig.Count; i++)
                {
                    // Cleared per signer so that a missing image cannot carry over from an earlier
                    // signer.
                    byte[] res = null;
                    int userCode = UaserSig[i].UserCode;
                    string signatureImage = secUsersRepository.GetSignatureImageById(userCode);
                    string signatureUser = secUsersRepository.GetSignatureUserNameById(userCode);
                    // Uses the type saved with the signature when present, otherwise the user's
                    // current type.
                    var UserTypeId = UaserSig[i].UserTypeCode ?? secUsersRepository.GetUserTypeId(userCode);
                    string signatureUserTypeName;
                    string signatureUserTypeNameAr;
                    // Lookup failures leave both type names empty rather than stopping the report.
                    try
                    {
                        signatureUserTypeName = secUsersRepository.GetSignatureUserTypeNameById(UserTypeId);
                        signatureUserTypeNameAr = secUsersRepository.GetSignatureUserTypeNameArById(UserTypeId);
                    }
                    catch (Exception)
                    {
                        signatureUserTypeName = string.Empty;
                        signatureUserTypeNameAr = string.Empty; ;
                    }


                    // Only non-empty images are decoded; the other slot fields are still filled
                    // below.
                    if (!String.IsNullOrEmpty(signatureImage))
                    {
                        // Drops any header up to the first comma before decoding; without a comma,
                        // the full string is decoded.
                        MemoryStream ms1 = new MemoryStream(Convert.FromBase64String(signatureImage.Substring(signatureImage.IndexOf(',') + 1)));
                        // Fixed 130 by 100 size, matching the images built by the per-detail
                        // method.
                        Bitmap _img = new Bitmap(Image.FromStream(ms1), new Size(130, 100));
                        ImageConverter converter = new ImageConverter();
                        res = (byte[])converter.ConvertTo(_img, typeof(byte[]));
                        _img.Dispose();
                        ms1.Close();
                    }

                    // Same mapping as the per-detail method: index i fills slot i + 1, and
                    // anything past the seventh signer is dropped.
                    if (i == 0)
                    {
                        if (!String.IsNullOrEmpty(signatureImage))
                        {

                            Model.Sig1 = res;

                        }
                        // Each slot's date and names are set even when the signer has no image.
                        Model.SigDate1 = UaserSig[0].SignatureDate;
                        Model.UserTypeNameSig1 = signatureUserTypeName;
                        Model.UserTypeNameArSig1 = signatureUserTypeNameAr;
                        Model.UserNameSig1 = signatureUser;

                    }
                    if (i == 1)
                    {
                        if (!String.IsNullOrEmpty(signatureImage))
                        {

                            Model.Sig2 = res;

                        }
                        Model.SigDate2 = UaserSig[1].SignatureDate;
                        Model.UserTypeNameSig2 = signatureUserTypeName;
                        Model.UserTypeNameArSig2 = signatureUserTypeNameAr;
                        Model.UserNameSig2 = signatureUser;
                    }
                    if (i == 2)
                    {
                        if (!String.IsNullOrEmpty(signatureImage))
                        {

                            Model.Sig3 = res;
                        }
                        Model.SigDate3 = UaserSig[2].SignatureDate;
                        Model.UserTypeNameSig3 = signatureUserTypeName;
                        Model.UserTypeNameArSig3 = signatureUserTypeNameAr;
                        Model.UserNameSig3 = signatureUser;
                    }
                    if (i == 3)
                    {
                        if (!String.IsNullOrEmpty(signatureImage))
                        {

                            Model.Sig4 = res;

                        }
                        Model.SigDate4 = UaserSig[3].SignatureDate;
                        Model.UserTypeNameSig4 = signatureUserTypeName;
                        Model.UserTypeNameArSig4 = signatureUserTypeNameAr;
                        Model.UserNameSig4 = signatureUser;
                    }
                    if (i == 4)
                    {
                        if (!String.IsNullOrEmpty(signatureImage))
                        {

                            Model.Sig5 = res;
                        }
                        Model.SigDate5 = UaserSig[4].SignatureDate;
                        Model.UserTypeNameSig5 = signatureUserTypeName;
                        Model.UserTypeNameArSig5 = signatureUserTypeNameAr;
                        Model.UserNameSig5 = signatureUser;
                    }
                    if (i == 5)
                    {
                        if (!String.IsNullOrEmpty(signatureImage))
                        {

                            Model.Sig6 = res;

                        }
                        Model.SigDate6 = UaserSig[5].SignatureDate;
                        Model.UserTypeNameSig6 = signatureUserTypeName;
                        Model.UserTypeNameArSig6 = signatureUserTypeNameAr;
                        Model.UserNameSig6 = signatureUser;
                    }
                    if (i == 6)
                    {
                        if (!String.IsNullOrEmpty(signatureImage))
                        {

                            Model.Sig7 = res;

                        }
                        Model.SigDate7 = UaserSig[6].SignatureDate;
                        Model.UserTypeNameSig7 = signatureUserTypeName;
                        Model.UserTypeNameArSig7 = signatureUserTypeNameAr;
                        Model.UserNameSig7 = signatureUser;
                    }

                }
            }
            // Exactly one row is returned when the request is found, whatever the number of detail lines.
            return new List<ReportPromotionRequestModel>() { Model};
         }



        /// <summary>
        ///  Get Salary Items For certain id
        /// </summary>
        /// <param name="id">PromotionRequestCode</param>
        /// <returns>List of ReportPromotionRequestModel</returns>
        private List<Models.WorkFlow.ReportPromotionRequestModel> GetSalaryItemModels(int id)
        {
            // The connection is disposed when the using block ends, after ToList has read every
            // row.
            using (IDbConnection con = new SqlConnection(ConnectionString))
            {
                StringBuilder stb = new StringBuilder();
                stb.AppendLine("select PromotionRequestDetail.OldAmount as OldAmount,");
                stb.AppendLine(" PromotionRequestDetail.NewAmount as NewAmount,");
                stb.AppendLine(" PromotionRequestDetail.BandCode as BandCode,");
                // Band names are localized the same way as the names in the base query.
                stb.AppendLine("case when @LanguageId = 1  then basis.Arabic_Name else basis.Name end as BandName");
                stb.AppendLine("from WF_PromotionRequestDetail PromotionRequestDetail");
                // A left join keeps detail lines whose band code has no basis row; their BandName
                // comes back null while the amounts still count toward the totals.
                stb.AppendLine("left join basis basis on basis.BandCode = PromotionRequestDetail.BandCode");
                stb.AppendLine("where PromotionRequestDetail.PromotionRequestCode = @Id");

                // Each row fills only OldAmount, NewAmount, BandCode and BandName of the report
                // model; the other properties keep their defaults.
                return con.Query<Models.WorkFlow.ReportPromotionRequestModel>(stb.ToString(), new { Id = id, LanguageId = (int)LanguageId }).ToList();
            }
        }
        /// <summary>
        ///  Get PromotionRequest For certain id
        /// </summary>
        /// <param name="id">PromotionRequestCode</param>
        /// <returns>List of ReportPromotionRequestModel</returns>
        private List<ReportPromotionRequestModel> GetPromotionRequestReportBaseModel(long id)
        {
            // Returns one row per detail line of the request, with the header columns repeated on
            // each row.
            using (IDbConnection con = new SqlConnection(ConnectionString))
            {
                StringBuilder stb = new StringBuilder();

                stb.AppendLine("SELECT ");
                stb.AppendLine("    pr.PromotionRequestCode,");  // PromotionRequest
                stb.AppendLine("    pr.EmployeeCode,");         // PromotionRequest
                stb.AppendLine("    CASE ");
                stb.AppendLine("        WHEN @LanguageId = 1 THEN e.Arabic_Name ");
                stb.AppendLine("        ELSE e.Name ");
                stb.AppendLine("    END AS EmployeeName,");      // Employees
                stb.AppendLine("    e.LocationCode,");          // Employees
                stb.AppendLine("    CASE ");
                stb.AppendLine("        WHEN @LanguageId = 1 THEN d.Arabic_Name ");
                stb.AppendLine("        ELSE d.Name ");
                stb.AppendLine("    END AS DepartmentName,");    // Departments
                stb.AppendLine("    CASE ");
                stb.AppendLine("        WHEN @LanguageId = 1 THEN r.Arabic_Name ");
                stb.AppendLine("        ELSE r.Name ");
                stb.AppendLine("    END AS PromotionReason,");   // PromotionReasons
                stb.AppendLine("    CASE ");
                stb.AppendLine("        WHEN @LanguageId = 1 THEN sec.Arabic_Name ");
                stb.AppendLine("        ELSE sec.Name ");
                stb.AppendLine("    END AS SectionName,");       // Sections
                stb.AppendLine("    CASE ");
                stb.AppendLine("        WHEN @LanguageId = 1 THEN pos.Arabic_Name ");
                stb.AppendLine("        ELSE pos.Name ");
                stb.AppendLine("    END AS PositionName,");      // Positions
                stb.AppendLine("    CASE ");
                stb.AppendLine("        WHEN @LanguageId = 1 THEN div.Arabic_Name ");
                stb.AppendLine("        ELSE div.Name ");
                stb.AppendLine("    END AS DivisionName,");      // Divisions
                stb.AppendLine("    CASE ");
                stb.AppendLine("        WHEN @LanguageId = 1 THEN posOld.Arabic_Name ");
                stb.AppendLine("        ELSE posOld.Name ");
                stb.AppendLine("    END AS OldPosition,");       // Old Position
                stb.AppendLine("    CASE ");
                stb.AppendLine("        WHEN @LanguageId = 1 THEN lvl.Arabic_Name ");
                stb.AppendLine("        ELSE lvl.Name ");
                stb.AppendLine("    END AS LevelName,");        // Levels
                stb.AppendLine("    CASE ");
                stb.AppendLine("        WHEN @LanguageId = 1 THEN lvlOld.Arabic_Name ");
                stb.AppendLine("        ELSE lvlOld.Name ");
                stb.AppendLine("    END AS OldLevelName,");        // Old Level
                stb.AppendLine("    CASE ");
                stb.AppendLine("        WHEN @LanguageId = 1 THEN nation.Arabic_Name ");
                stb.AppendLine("        ELSE nation.Name ");
                stb.AppendLine("    END AS NationalityName,");   // Nationality
                stb.AppendLine("    CASE ");
                // Built from the same department alias d as DepartmentName, so both columns hold
                // the request's new department name.
                stb.AppendLine("        WHEN @LanguageId = 1 THEN d.Arabic_Name ");
                stb.AppendLine("        ELSE d.Name ");
                stb.AppendLine("    END AS NewDepartmentName,");   // Departments
                stb.AppendLine("    CASE ");
                stb.AppendLine("        WHEN @LanguageId = 1 THEN OldD.Arabic_Name ");
                stb.AppendLine("        ELSE OldD.Name ");
                stb.AppendLine("    END AS OldDepartmentName,");   // Departments
                stb.AppendLine("    CASE ");
                stb.AppendLine("        WHEN @LanguageId = 1 THEN oldSec.Arabic_Name ");
                stb.AppendLine("        ELSE oldSec.Name ");
                stb.AppendLine("    END AS OldSectionName,");   // Sections
                stb.AppendLine("    CASE ");
                stb.AppendLine("        WHEN @LanguageId = 1 THEN secUser.Arabic_Name ");
                stb.AppendLine("        ELSE secUser.Name ");
                stb.AppendLine("    END AS CreatorName,");       // SecurityUser
                stb.AppendLine("    CASE ");
                stb.AppendLine("        WHEN @LanguageId = 1 THEN bas.Arabic_Name ");
                stb.AppendLine("        ELSE bas.Name ");
                stb.AppendLine("    END AS bandName,");       // Basis
                stb.AppendLine("    CASE ");
                stb.AppendLine("        WHEN @LanguageId = 1 THEN empManager.Arabic_Name ");
                stb.AppendLine("        ELSE empManager.Name ");
                stb.AppendLine("    END AS ManagerName,");       //employees
                stb.AppendLine("    e.IdNumber,");              // Employees
                // MinimumSalary comes from the request's new position, not from the position in
                // OldPosition.
                stb.AppendLine("    pos.MinimumSalary,");       // Positions
                stb.AppendLine("    pr.Comment,");              // PromotionRequest
                stb.AppendLine("    pr.CreationDate,");         // PromotionRequest
                stb.AppendLine("    pr.EffectDate,");           // PromotionRequest
                stb.AppendLine("    pr.TrackCode,");            // PromotionRequest
                stb.AppendLine("    pr.Closed,");               // PromotionRequest
                stb.AppendLine("    e.DepartmentCode,");    //Employees
                stb.AppendLine("    e.PositionCode,");    //Employees
                stb.AppendLine("    e.HiringDate,");    //Employees
                // Per-line amounts; GetPromotionReportDetails replaces them with totals, while the
                // per-detail method returns them as they are.
                stb.AppendLine("    detail.NewAmount,");    //PromotionRequestDetail
                stb.AppendLine("    detail.OldAmount,");    //PromotionRequestDetail
                stb.AppendLine("    bas.BandCode,");    //band
                stb.AppendLine("    empE.ManagerCode");//EmployeesExtend
                stb.AppendLine("FROM WF_PromotionRequest pr");
                // An inner join, so a request whose employee row is missing produces no rows at
                // all.
                stb.AppendLine("INNER JOIN Employees e ");
                stb.AppendLine("    ON pr.EmployeeCode = e.EmployeeCode");
                stb.AppendLine("LEFT JOIN PromotionReasons r ");
                stb.AppendLine("    ON pr.PromotionReasonCode = r.PromotionReasonCode");
                // Both the new and the old department must exist; if either code has no
                // Departments row, the whole request drops out of the result.
                stb.AppendLine("INNER JOIN Departments d ");
                stb.AppendLine("    ON pr.DepartmentCode = d.DepartmentCode");
                stb.AppendLine("INNER JOIN Departments OldD");
                stb.AppendLine("    ON pr.OldDepartmentCode = OldD.DepartmentCode");
                stb.AppendLine("LEFT JOIN Sections sec ");
                stb.AppendLine("    ON pr.SectionCode = sec.SectionCode");
                stb.AppendLine("LEFT JOIN Sections oldSec ");
                stb.AppendLine("    ON pr.OldSectionCode = oldSec.SectionCode");
                stb.AppendLine("LEFT JOIN Positions pos ");
                stb.AppendLine("    ON pr.PositionCode = pos.PositionCode");
                stb.AppendLine("LEFT JOIN Divisions div ");
                stb.AppendLine("    ON pr.DivisionCode = div.DivisionCode");
                stb.AppendLine("LEFT JOIN Positions posOld ");
                stb.AppendLine("    ON pr.CurrentPositionCode = posOld.PositionCode");
                stb.AppendLine("LEFT JOIN Levels lvl ");
                stb.AppendLine("    ON pr.LevelCode = lvl.LevelCode");
                stb.AppendLine("LEFT JOIN Levels lvlOld ");
                stb.AppendLine("    ON pr.OldLevelCode = lvlOld.LevelCode");
                stb.AppendLine("LEFT JOIN Nationality nation ");
                stb.AppendLine("    ON e.NationalityCode = nation.NationalityCode");
                stb.AppendLine("LEFT JOIN SecurityUser secUser ");
                stb.AppendLine("    ON pr.CreatedBy = secUser.SecurityUserCode");
                // The inner join on details removes requests with no detail lines and yields one
                // row for each line.
                stb.AppendLine("INNER JOIN WF_PromotionRequestDetail detail ");
                stb.AppendLine("    ON detail.PromotionRequestCode = pr.PromotionRequestCode");
                stb.AppendLine("LEFT JOIN Basis bas ");
                stb.AppendLine("    ON detail.BandCode = bas.BandCode");
                // Manager information goes through EmployeesExtend, keyed by employee code, and
                // then back into Employees for the manager's name; missing links leave ManagerCode
                // and ManagerName null.
                stb.AppendLine("LEFT JOIN EmployeesExtend empE ");
                stb.AppendLine("    ON empE.EmployeeExtendCode = e.EmployeeCode");
                stb.AppendLine("LEFT JOIN employees empManager ");
                stb.AppendLine("    ON empManager.EmployeeCode = empE.ManagerCode");
                stb.AppendLine("WHERE pr.PromotionRequestCode = @id;");

                // The anonymous object's property id binds to @id, and the language is passed as
                // its integer value for the CASE tests.
                return con.Query<ReportPromotionRequestModel>(stb.ToString(), new { id, LanguageId = (int)LanguageId }).ToList();
            }
        }



        /// <summary>
        ///  Get Company Name
        /// </summary>
        /// <returns> Company Name </returns>
        private string GetCompanyName()
        {
            // Reads a single company name for the report header.
            using (IDbConnection con = new SqlConnection(ConnectionString))
            {
                // top(1) without an ORDER BY, so a table with several companies gives whichever
                // row the database returns first.
                string sql = @"select top(1) 
                case when @LanguageId = 1 then company.CompanyArabicName else company.CompanyName end as CompanyName
                from company company";

                // With no company rows, QueryFirstOrDefault returns null and CompanyName is left
                // null.
                return con.QueryFirstOrDefault<string>(sql.ToString(), new { LanguageId = (int)LanguageId });

            }
        }

        /// <summary>
        /// Lists the signature rows of a promotion request for the signature slots.
        /// </summary>
        private List<PromotionRequestSignatureModel> GetPromotionRequestSig(long id)
        {
            using (IDbConnection con = new SqlConnection(ConnectionString))
            {
                // The join keeps signatures only while the request's DepartmentApproval equals 1;
                // otherwise the list is empty and every slot stays unset.
                string sql = @"select * from  WF_PromotionRequestSignature PromotionRequestSignature 
                join WF_PromotionRequest PromotionRequest on PromotionRequestSignature.PromotionRequestCode = PromotionRequest.PromotionRequestCode
                where PromotionRequestSignature.PromotionRequestCode = @Id  and PromotionRequest.DepartmentApproval = 1";

                // Columns are mapped by name onto PromotionRequestSignatureModel; the callers read
                // UserCode, UserTypeCode and SignatureDate.
                return con.Query<PromotionRequestSignatureModel>(sql.ToString(), new { Id = id }).ToList();
            }
        }
    }
}
