/*
 * Runs date-driven HR email notifications against a SQL Server database through Dapper. Each
 * public job turns a check date into a target date or a monthly attendance table name. It selects
 * matching employee codes that have no EmailNotificationFlag row for that type and date, and
 * passes them with the template from commonRepository to SendNotification, or to
 * SendManagerNotification for new hires. For each employee, BodyBuilder fills a Razor model,
 * FillAddressesList gathers addresses, Crystal Reports may add a PDF or a birthday image, and
 * commonRepository.SendMailWithEmbeddedImagesAsync receives the result. Set ImagePath first: it
 * locates logos and goes with every send.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using CrystalDecisions.CrystalReports.Engine;
using Dapper;
using NotificationServiceModels;
using Attachment = System.Net.Mail.Attachment;
using RazorEngine;
using Spire.Pdf;
using Spire.Pdf.Graphics;
using CrystalDecisions.Shared;

namespace NotificationServiceBLL
{
    /// <summary>
    /// Derives from BaseRepository, which receives the same connection string and language. Most
    /// queries open their own SqlConnection from _connectionString. The company-name lookup and the
    /// birthday report use the base class's ConnectionString property instead.
    /// </summary>
    public class NotificationRepository : BaseRepository
    {
        /// <summary>
        /// Connection string for the Dapper queries and the report DataAdapters. A new
        /// SqlConnection is opened from it inside each job and each BodyBuilder case, and none is
        /// kept between calls.
        /// </summary>
        private readonly string _connectionString;
        /// <summary>
        /// Used only to build logo file names in GetLogo: database name "HR" with location 3 gives
        /// ImagePath + "HR_3.png".
        /// </summary>
        private readonly string _dataBaseName;
        /// <summary>
        /// Template lookup, attendance start day, receiver lookup and sending all go through this
        /// one instance. It is built with Languages.English whatever language the constructor
        /// receives.
        /// </summary>
        readonly CommonRepository commonRepository;
        /// <summary>
        /// Folder prefix joined to file names by plain string concatenation, so it needs its
        /// trailing separator: "Logos\" plus "HR_3.png" gives "Logos\HR_3.png". It is also handed
        /// unchanged to every send call.
        /// </summary>
        public string ImagePath { get; set; }

        /// <summary>
        /// Reads the same appSettings key as ReportBirthdatePath, so the probation and contract
        /// .rpt files are looked up in the birthday report folder.
        /// </summary>
        private string ReportPath { get { return ConfigurationManager.AppSettings["reportBirthdatePath"]; } }

        /// <summary>
        /// Folder holding the birthday report 147.rpt and receiving its PNG output. It is also
        /// passed to every send call.
        /// </summary>
        private string ReportBirthdatePath { get { return ConfigurationManager.AppSettings["reportBirthdatePath"]; } }
        public string RazorParse(string body, object model)
        {
            return Razor.Parse("@model " + model.GetType().FullName + Environment.NewLine + body, model);
        }

        /// <summary>
        /// Keeps the connection string for its own queries and also passes it, with languageId, to
        /// BaseRepository, whose ConnectionString property some methods read.
        /// </summary>
        public NotificationRepository(string databaseName,string connectionString, Languages languageId) : base(connectionString, languageId)
        {
            _connectionString = connectionString;
            _dataBaseName = databaseName;
            commonRepository = new CommonRepository(_connectionString, Languages.English);

        }

        #region Service

        /// <summary>
        /// Sends the ComeLate template for each employee with late minutes on the check date,
        /// reading the attendance table of the period that contains that date.
        /// </summary>
        public void ComeLate(DateTime checkDate)
        {
            // Day of month that begins an attendance period; used here only to pick the TimeAttend
            // table.
            var startDay = commonRepository.GetStratDay();
            var month = checkDate;
            // A period beginning on startDay belongs to the following month's table. With startDay
            // 21, the 25th of March reads the April table and the 10th of March reads the March
            // table. A startDay of 1 keeps plain calendar months.
            if (month.Day >= startDay && startDay != 1)
            {
                month = month.AddMonths(1);
            }
            // The name is the period's year followed by a two-digit month, e.g. TimeAttend + year
            // + "04" for April. It is concatenated into the SQL text because a table name cannot
            // be a query parameter.
            var timeAttendTable = "TimeAttend" + month.Year + month.Month.ToString("00");
            // The time of day is dropped so Date=@date and NotificationDate=@date compare whole
            // days.
            var currentDate = checkDate.Date;

            List<int> lstEmployeeCode;
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                // The left join keeps every attendance row, but an employee without an
                // EmployeesExtend row has a NULL OutOfTimePenaltiesActions, which fails the =0
                // test, so such employees are not selected. Anyone already listed in
                // EmailNotificationFlag for this type and date is skipped.
                var query = "SELECT EmployeeCode  from " + timeAttendTable + " left join  EmployeesExtend on EmployeesExtend.EmployeeExtendCode=" + timeAttendTable + ".EmployeeCode where OutOfTimePenaltiesActions=0 and  ComeLateMinutes>0 and Date=@date and EmployeeCode not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)";

                // Dapper sends the enum as its underlying integer, which is compared with
                // NotificationTypeCode.
                lstEmployeeCode = db.Query<int>(query, new { type = EmailTemplateTypes.ComeLate, date = currentDate }).ToList();

            }
            // Template, receivers and sender settings for this type; the same object drives the
            // body, the recipients and the SMTP values in SendNotification.
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.ComeLate);

            // Kind 0 is passed here; only the permission jobs use 1 and 2. The table name goes
            // along so BodyBuilder can read the late minutes from the same table.
            SendNotification(lstEmployeeCode, currentDate, emailTemplateType, timeAttendTable, 0);
        }

        /// <summary>
        /// Same period and table choice as ComeLate, selecting attendance rows whose ShortMinutes
        /// is above zero.
        /// </summary>
        public void LeaveEarly(DateTime checkDate)
        {
            var startDay = commonRepository.GetStratDay();
            var month = checkDate;
            if (month.Day >= startDay && startDay != 1)
            {
                month = month.AddMonths(1);
            }
            var timeAttendTable = "TimeAttend" + month.Year + month.Month.ToString("00");
            var currentDate = checkDate.Date;

            List<int> lstEmployeeCode;
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                // ShortMinutes > 0 is the only condition that differs from the late-arrival query;
                // the penalty and flag filters are the same.
                var query = "SELECT EmployeeCode  from " + timeAttendTable + " left join  EmployeesExtend on EmployeesExtend.EmployeeExtendCode=" + timeAttendTable + ".EmployeeCode where OutOfTimePenaltiesActions=0 and ShortMinutes>0 and Date=@date and EmployeeCode not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)";

                lstEmployeeCode = db.Query<int>(query, new { type = EmailTemplateTypes.LeaveEarly, date = currentDate }).ToList();

            }
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.LeaveEarly);

            // BodyBuilder reads ShortMinutes from this same table to fill MinutesCount.
            SendNotification(lstEmployeeCode, currentDate, emailTemplateType, timeAttendTable, 0);
        }

        /// <summary>
        /// Finds employees with no sign-in time on the check date who are not on vacation.
        /// SendNotification then asks IsSendMailForMissingSighnIn, per employee, whether the
        /// message is sent at all.
        /// </summary>
        public void MissingSignIn(DateTime checkDate)
        {
            var startDay = commonRepository.GetStratDay();
            var month = checkDate;
            if (month.Day >= startDay && startDay != 1)
            {
                month = month.AddMonths(1);
            }
            var timeAttendTable = "TimeAttend" + month.Year + month.Month.ToString("00");
            var currentDate = checkDate.Date;

            List<int> lstEmployeeCode;
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                // AcTimeIn counts as missing when it is NULL or an empty string (Len <= 0). A NULL
                // or zero VacationCode means no vacation, so employees on leave are not reported.
                var query = "SELECT EmployeeCode  from " + timeAttendTable + " left join  EmployeesExtend on EmployeesExtend.EmployeeExtendCode=" + timeAttendTable + ".EmployeeCode where OutOfTimePenaltiesActions=0 and   (Len(AcTimeIn) <=0 or AcTimeIn is null) and  (VacationCode=0 or VacationCode is null) and Date=@date  and EmployeeCode not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)";

                lstEmployeeCode = db.Query<int>(query, new { type = EmailTemplateTypes.MissingSignIn, date = currentDate }).ToList();

            }
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.MissingSignIn);

            // For this type only the shift lookup in IsSendMailForMissingSighnIn uses the table
            // name; the body does not.
            SendNotification(lstEmployeeCode, currentDate, emailTemplateType, timeAttendTable, 0);
        }

        /// <summary>
        /// Works on the day before the check date: both the table choice and the date filter use
        /// checkDate minus one day.
        /// </summary>
        public void MissingSignOut(DateTime checkDate)
        {
            var startDay = commonRepository.GetStratDay();
            // The period is chosen from the previous day too, so a run on a period's first day
            // still reads the previous period's table: with startDay 21, a run on the 21st looks
            // at the 20th, which is below 21 and keeps the current month's table.
            var month = checkDate.AddDays(-1);
            if (month.Day >= startDay && startDay != 1)
            {
                month = month.AddMonths(1);
            }
            var timeAttendTable = "TimeAttend" + month.Year + month.Month.ToString("00");
            var currentDate = checkDate.AddDays(-1).Date;

            List<int> lstEmployeeCode;
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                // Same filters as the sign-in query, with AcTimeOut in place of AcTimeIn.
                var query = "SELECT EmployeeCode  from " + timeAttendTable + " left join  EmployeesExtend on EmployeesExtend.EmployeeExtendCode=" + timeAttendTable + ".EmployeeCode where OutOfTimePenaltiesActions=0 and  (Len(AcTimeOut) <=0 or AcTimeOut is null) and (VacationCode=0 or VacationCode is null) and Date=@date  and EmployeeCode not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date )";

                lstEmployeeCode = db.Query<int>(query, new { type = EmailTemplateTypes.MissingSignOut, date = currentDate }).ToList();
            }

            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.MissingSignOut);

            // currentDate is the previous day, so the flag check, the body's MissingSignDate and
            // the send call all carry that day.
            SendNotification(lstEmployeeCode, currentDate, emailTemplateType, timeAttendTable, 0);
        }

        /// <summary>
        /// Reports employees whose time-permission count has reached a type's daily or monthly
        /// maximum, handling each permission type in its own pass.
        /// </summary>
        public void PermmissionExceed(DateTime checkDate)
        {
            var startDay = commonRepository.GetStratDay();
            var month = checkDate;
            // There is no startDay != 1 guard here: with startDay 1 every day satisfies Day >= 1,
            // so year and month always name the next calendar month. With startDay 21, the 10th of
            // March gives March and the 25th gives April.
            if (month.Day >= startDay)
            {
                month = month.AddMonths(1);
            }
            // year and currentMonth are matched against the PYear and Period columns of
            // TimePermissions in the monthly pass.
            var year = month.Year;
            var currentMonth = month.Month;

            var currentDate = checkDate.Date;

            // One template serves both passes; daily and monthly messages differ only by
            // notificationKind 1 or 2 and by the date sent.
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.PermissionsExceed);
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                // Daily pass: only permission types with a MaximumCountPerDay take part.
                var timePermissionTypes = db.Query<int>("SELECT TimePermissionCode  from TimePermissionsTypes where MaximumCountPerDay is not null").ToList();
                foreach (var timePermissionType in timePermissionTypes)
                {
                    // A fresh list per type; each type gets its own SendNotification call, and its
                    // code lets the body name that type.
                    var lstEmployeeCode = new List<int>();
                    
                    // Candidates are employees with at least one permission of this type on the
                    // date and no Daily-kind PermissionsExceed flag on that date. The flag check
                    // does not include the permission type.
                    var lstEmployee = db.Query<int>("SELECT DISTINCT EmployeeCode  from TimePermissions left join EmployeesExtend on TimePermissions.EmployeeCode=EmployeesExtend.EmployeeExtendCode    where  OutOfTimePenaltiesActions=0 and  TimePermissionCode=@permCode  and PermissionsDate=@date  and EmployeeCode not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date and NotificationKind=@notificationKind)", new { permCode = timePermissionType, type = EmailTemplateTypes.PermissionsExceed, date = currentDate,notificationKind = EmailTemplateKind.Daily }).ToList();

                    foreach (var empCode in lstEmployee)
                    {
                        // The query returns this type's code only when MaximumCountPerDay is at
                        // most the employee's count for the day; otherwise no row comes back and
                        // FirstOrDefault gives 0. With a maximum of 2, two permissions give 2 <= 2
                        // and a match, while one permission gives no row.
                        var resultCount = db.Query<int>("SELECT TimePermissionCode  from TimePermissionsTypes where MaximumCountPerDay<= (select count(EmployeeCode)  from TimePermissions where TimePermissions.TimePermissionCode=@permCode  and PermissionsDate=@date and EmployeeCode=@code) And TimePermissionCode=@permCode", new { permCode = timePermissionType, date = currentDate, code = empCode }).FirstOrDefault();
                        if (resultCount == timePermissionType)
                        {
                            lstEmployeeCode.Add(empCode);
                        }
                    }

                    // Kind 1 marks the daily pass. No attendance table is needed, and an empty
                    // list makes the call do nothing.
                    SendNotification(lstEmployeeCode, currentDate, emailTemplateType, string.Empty, 1,timePermissionType);
                }

                // Monthly pass: types with a MaximumCountPerMonth, counted over the PYear and
                // Period chosen above.
                var timePermissionTypesMonthly = db.Query<int>("SELECT TimePermissionCode  from TimePermissionsTypes where MaximumCountPerMonth is not null").ToList();

                foreach (var timePermissionType in timePermissionTypesMonthly)
                {
                    var lstEmployeeCode = new List<int>();

                    // The flag check matches any Monthly-kind PermissionsExceed flag dated within
                    // that calendar year and month, so one flag covers the whole month for the
                    // employee.
                    var lstEmployee = db.Query<int>("SELECT DISTINCT EmployeeCode  from TimePermissions left join EmployeesExtend on TimePermissions.EmployeeCode=EmployeesExtend.EmployeeExtendCode    where  OutOfTimePenaltiesActions=0 and  TimePermissionCode=@permCode  and PYear=@year and Period=@month and EmployeeCode not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and Year([NotificationDate])=@year and MONTH([NotificationDate])=@month and NotificationKind=@notificationKind)", new { permCode = timePermissionType, type = EmailTemplateTypes.PermissionsExceed, year, month = currentMonth, notificationKind = EmailTemplateKind.Monthly}).ToList();

                    foreach (var empCode in lstEmployee)
                    {
                        // Same code-or-nothing test as the daily pass, against
                        // MaximumCountPerMonth and the count within PYear and Period.
                        var resultCount = db.Query<int>("SELECT TimePermissionCode  from TimePermissionsTypes where MaximumCountPerMonth<= (select count(EmployeeCode)  from TimePermissions where TimePermissions.TimePermissionCode=@permCode  and PYear=@year and Period=@month and EmployeeCode=@code) And TimePermissionCode=@permCode", new { permCode = timePermissionType, year, month = currentMonth, code = empCode }).FirstOrDefault();
                        if (resultCount == timePermissionType)
                        {
                            lstEmployeeCode.Add(empCode);
                        }
                    }
                    // The shifted month value is sent as the date. It keeps checkDate's day and
                    // time of day but falls in the period's month, e.g. the 25th of March becomes
                    // the 25th of April. AddMonths clamps a 31st to the last day of a shorter
                    // month.
                    SendNotification(lstEmployeeCode, month, emailTemplateType, string.Empty, 2, timePermissionType);
                }
            }
        }

        /// <summary>
        /// Notifies employees whose AnnualBalance12 for the check date's year is at or below the
        /// template's Duration; with Duration 5, balances of 5 or less qualify.
        /// </summary>
        public void VacationBalance(DateTime checkDate)
        {
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.VacationBalance);
            var currentDate = checkDate.Date;
            List<int> lstEmployeeCode;
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                // The flag check is per date, so while a balance stays low the same employee is
                // selected again on each new check date. A year with no VacationDue rows selects
                // nobody.
                lstEmployeeCode = db.Query<int>("SELECT EmployeeCode from [dbo].[VacationDue] where PYear = @year and  AnnualBalance12<=@duration  and [EmployeeCode] not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)", new { type = EmailTemplateTypes.VacationBalance, year = currentDate.Year, duration = emailTemplateType.Duration, date = currentDate }).ToList();
            }
            SendNotification(lstEmployeeCode, currentDate, emailTemplateType, string.Empty, 0);
        }

        /// <summary>
        /// Finds active employees whose ProbationDate lies in a three-day window ending at the
        /// target date, optionally attaching a PDF report to each message.
        /// </summary>
        public void ExpiredProbation(DateTime checkDate)
        {

            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.ExpiredProbation);

            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                // NotificationTiming 4 moves the target Duration days after the check date, 5
                // moves it Duration days before, and any other value keeps the check date. Timing
                // 4 with Duration 7 on the 10th targets the 17th.
                var dateIncrease = emailTemplateType.NotificationTiming == 4 ? emailTemplateType.Duration : emailTemplateType.NotificationTiming == 5 ? emailTemplateType.Duration * -1 : 0;

                // Three passes cover the target day and the two days before it: offsets 7, 6 and 5
                // in the example above, i.e. the 17th, 16th and 15th. A date in that window is
                // still matched on a later run while no flag exists for it.
                for (var i = 0; i < 3; i++)
                {
                    var dateIncreaseInner = dateIncrease - i;
                    var currentDate = checkDate.Date.AddDays(dateIncreaseInner);
                    List<int> lstEmployeeCode;
                    // Each Employees row has one ProbationDate, so a row matches at most one of
                    // the three passes in a run.
                    lstEmployeeCode = db.Query<int>("SELECT EmployeeCode from [dbo].[Employees] where Active=1 and ProbationDate = @date and [EmployeeCode] not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)", new { type = EmailTemplateTypes.ExpiredProbation, date = currentDate }).ToList();

                    // Each pass sends with its own date, which BodyBuilder shows as
                    // ProbationPeriodDate.
                    SendNotification(lstEmployeeCode, currentDate, emailTemplateType, string.Empty, 0);
                }
            }


        }

        /// <summary>
        /// Builds the probation PDF for one employee from 383.rpt in ReportPath, or returns null
        /// when that file is absent, and the mail then goes out without it.
        /// </summary>
        private Attachment GetExpiredProbationReport(int employeeCode, DataTable logo, string companyName)
        {
            var reportFileName = "383.rpt";
            var reportFullPath = Path.Combine(ReportPath, reportFileName);

            if (!File.Exists(reportFullPath)) return null;


            var sb = new StringBuilder();
            // All ten SELECTs run as one batch in a single SqlDataAdapter.Fill, which produces one
            // DataTable per result set in this order. employeeCode is an int, so the formatted
            // text is only digits.
            sb.Append(string.Format("select * from Employees where EmployeeCode = {0};", employeeCode));
            sb.Append("select * from Positions;");
            sb.Append("select * from Divisions;");
            sb.Append("select * from Location;");
            sb.Append("select * from Departments;");
            sb.Append("select * from Sections;");
            sb.Append("select * from MaritalStatus;");
            sb.Append("select * from InsuranceTypes;");
            sb.Append("select * from Levels;");
            sb.Append("select * from EmployeeEducationData;");

            var adp = new SqlDataAdapter(sb.ToString(), _connectionString);
            var reportDataset = new DataSet();
            adp.Fill(reportDataset);

            // Result sets arrive named Table, Table1 and so on, so each is renamed by position;
            // adding, removing or reordering an Append above needs the same change here.
            reportDataset.Tables[0].TableName = "Employees";
            reportDataset.Tables[1].TableName = "Positions";
            reportDataset.Tables[2].TableName = "Divisions";
            reportDataset.Tables[3].TableName = "Location";
            reportDataset.Tables[4].TableName = "Departments";
            reportDataset.Tables[5].TableName = "Sections";
            reportDataset.Tables[6].TableName = "MaritalStatus";
            reportDataset.Tables[7].TableName = "InsuranceTypes";
            reportDataset.Tables[8].TableName = "Levels";
            reportDataset.Tables[9].TableName = "EmployeeEducationData";

            // A DataTable can belong to only one DataSet, so a copy is added and the caller's
            // table stays free for later use.
            var logoCopy = logo.Copy();
            reportDataset.Tables.Add(logoCopy);

            using (var report = new ReportDocument())
            {
                report.Load(reportFullPath);
                report.SetDataSource(reportDataset);
                // The company name is wrapped in single quotes so the Company formula field
                // receives it as a string literal; a null name becomes an empty literal.
                report.DataDefinition.FormulaFields["Company"].Text = "'" + companyName + "'";
                // The report is exported to an in-memory PDF and rewound so the Attachment reads
                // it from the first byte; the stream is returned open inside the Attachment.
                var reportStream = report.ExportToStream(ExportFormatType.PortableDocFormat);
                reportStream.Seek(0, SeekOrigin.Begin);
                report.Close();
                report.Dispose();
                // After each report is closed and disposed, a full garbage collection and a wait
                // for pending finalizers run before the attachment is returned.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return new Attachment(reportStream, "ProbationEnd.pdf", "application/pdf");
            }
        }

        /// <summary>
        /// Finds active employees whose ContractExpireDate lies in the same three-day window used
        /// for probation, limited to rows whose ResignationDate equals the fixed literal in the
        /// query.
        /// </summary>
        public void ContractRenewal(DateTime checkDate)
        {
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.ContractRenewal);

            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                var dateIncrease = emailTemplateType.NotificationTiming == 4 ? emailTemplateType.Duration : emailTemplateType.NotificationTiming == 5 ? emailTemplateType.Duration * -1 : 0;

                // Passes for the target day and the two days before it: with timing 5, Duration 10
                // and a run on the 20th, they are the 10th, 9th and 8th.
                for (var i = 0; i < 3; i++)
                {
                    var dateIncreaseInner = dateIncrease - i;
                    var currentDate = checkDate.Date.AddDays(dateIncreaseInner);
                    List<int> lstEmployeeCode;
                    lstEmployeeCode = db.Query<int>("SELECT EmployeeCode from [dbo].[Employees] where Active=1 and ResignationDate='2112-12-12 00:00:00.000' and  ContractExpireDate = @date  and [EmployeeCode] not in (select EmployeeCode from EmailNotificationFlag where  NotificationTypeCode=@type and NotificationDate=@date)", new { type = EmailTemplateTypes.ContractRenewal, date = currentDate }).ToList();

                    // The pass date is forwarded and appears in the body as ContractExpireDate.
                    SendNotification(lstEmployeeCode, currentDate, emailTemplateType, string.Empty, 0);
                }

            }
        }

        /// <summary>
        /// Builds the contract PDF for one employee from 027.rpt, returning null when the file is
        /// missing. Unlike the probation report, it sets no Company formula.
        /// </summary>
        private Attachment GetContractRenewalReport(int employeeCode, DataTable logo)
        {
            var reportFileName = "027.rpt";
            var reportFullPath = Path.Combine(ReportPath, reportFileName);

            if (!File.Exists(reportFullPath)) return null;

            var sb = new StringBuilder();
            // This query adds Active = 1, so for an inactive employee the Employees table comes
            // back empty while the other eight tables are still filled.
            sb.Append(string.Format("select * from Employees where Active =1 and EmployeeCode = {0};", employeeCode));
            sb.Append("select * from Positions;");
            sb.Append("select * from Divisions;");
            sb.Append("select * from Location;");
            sb.Append("select * from Departments;");
            sb.Append("select * from Sections;");
            sb.Append("select * from EmployeeEducationData;");
            sb.Append("select * from Contract;");
            sb.Append("select * from Nationality;");

            var adp = new SqlDataAdapter(sb.ToString(), _connectionString);
            var reportDataset = new DataSet();
            adp.Fill(reportDataset);

            // Nine result sets are renamed by position; this list and the Append order above must
            // change together.
            reportDataset.Tables[0].TableName = "Employees";
            reportDataset.Tables[1].TableName = "Positions";
            reportDataset.Tables[2].TableName = "Divisions";
            reportDataset.Tables[3].TableName = "Location";
            reportDataset.Tables[4].TableName = "Departments";
            reportDataset.Tables[5].TableName = "Sections";
            reportDataset.Tables[6].TableName = "EmployeeEducationData";
            reportDataset.Tables[7].TableName = "Contract";
            reportDataset.Tables[8].TableName = "Nationality";

            // Copied into this DataSet for the same ownership reason as in the probation report.
            var logoCopy = logo.Copy();
            reportDataset.Tables.Add(logoCopy);

            using (var report = new ReportDocument())
            {
                report.Load(reportFullPath);
                report.SetDataSource(reportDataset);
                // Same export, rewind, close and forced-collection sequence as the probation
                // report; the stream is returned as ContractRenewal.pdf.
                var reportStream = report.ExportToStream(ExportFormatType.PortableDocFormat);
                reportStream.Seek(0, SeekOrigin.Begin);
                report.Close();
                report.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return new Attachment(reportStream, "ContractRenewal.pdf", "application/pdf");
            }
        }

        /// <summary>
        /// Notifies on promotions dated exactly on the target date. There is no three-day window,
        /// so each run checks only that single day.
        /// </summary>
        public void DepartmentalChange(DateTime checkDate)
        {
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.DepartmentalChange);

            var currentDate = checkDate.Date;
            List<int> lstEmployeeCode;
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                // Timing 4 adds Duration days, timing 5 subtracts them, and any other value keeps
                // the check date.
                var dateIncrease = emailTemplateType.NotificationTiming == 4 ? emailTemplateType.Duration : emailTemplateType.NotificationTiming == 5 ? emailTemplateType.Duration * -1 : 0;
                currentDate = currentDate.AddDays(dateIncrease);
                // There is no DISTINCT: an employee with two Promotions rows on the same date
                // appears twice in the list and is processed twice.
                lstEmployeeCode = db.Query<int>("SELECT EmployeeCode from [dbo].[Promotions] where PromotionDate = @date   and [EmployeeCode] not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)", new { type = EmailTemplateTypes.DepartmentalChange, date = currentDate }).ToList();
            }

            SendNotification(lstEmployeeCode, currentDate, emailTemplateType, string.Empty, 0);
        }

        /// <summary>
        /// Finds active employees whose hiring month and day match each of the three window dates,
        /// regardless of year.
        /// </summary>
        public void AnniversaryEmployeeJoinFacility(DateTime checkDate)
        {
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.AnniversaryEmployeeJoinFacility);

            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                var dateIncrease = emailTemplateType.NotificationTiming == 4 ? emailTemplateType.Duration : emailTemplateType.NotificationTiming == 5 ? emailTemplateType.Duration * -1 : 0;

                for (var i = 0; i < 3; i++)
                {
                    var dateIncreaseInner = dateIncrease - i;
                    var currentDate = checkDate.Date.AddDays(dateIncreaseInner);
                    List<int> lstEmployeeCode;
                    // Only month and day are compared, so any hiring year matches. A 29 February
                    // hiring date matches only when a window date is 29 February, which happens in
                    // leap years.
                    lstEmployeeCode = db.Query<int>("SELECT EmployeeCode from [dbo].[Employees] where Active =1 and Month([HiringDate]) = @month and Day([HiringDate]) = @day and [EmployeeCode] not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)", new { type = EmailTemplateTypes.AnniversaryEmployeeJoinFacility, date = currentDate, month = currentDate.Month, day = currentDate.Day }).ToList();

                    // The anniversary body does not use the date sent here; it reads HiringDate
                    // from Employees.
                    SendNotification(lstEmployeeCode, currentDate, emailTemplateType, string.Empty, 0);
                }
            }

        }

        /// <summary>
        /// Same three-day window and month-and-day match as the anniversary job, applied to
        /// BirthDate.
        /// </summary>
        public void BirthDay(DateTime checkDate)
        {
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.BirthDay);

            List<int> lstEmployeeCode;
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                var dateIncrease = emailTemplateType.NotificationTiming == 4 ? emailTemplateType.Duration : emailTemplateType.NotificationTiming == 5 ? emailTemplateType.Duration * -1 : 0;

                for (var i = 0; i < 3; i++)
                {
                    var dateIncreaseInner = dateIncrease - i;
                    var currentDate = checkDate.Date.AddDays(dateIncreaseInner);
                    // The list is reassigned on each pass, and each pass sends its own list before
                    // the next query runs.
                    lstEmployeeCode = db.Query<int>("SELECT EmployeeCode from [dbo].[Employees] where Active=1 and Month([BirthDate]) = @month and Day([BirthDate]) = @day and [EmployeeCode] not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)", new { type = EmailTemplateTypes.BirthDay, date = currentDate, month = currentDate.Month, day = currentDate.Day }).ToList();

                    // When the template enables attachments, SendNotification also renders the
                    // birthday image for each employee sent here.
                    SendNotification(lstEmployeeCode, currentDate, emailTemplateType, string.Empty, 0);
                }

            }
        }

        /// <summary>
        /// Notifies on employees whose ResignationDate equals the shifted target date. There is no
        /// Active filter, so inactive employees are included.
        /// </summary>
        public void Resignations(DateTime checkDate)
        {
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.Resignations);

            var currentDate = checkDate.Date;
            List<int> lstEmployeeCode;
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                var dateIncrease = emailTemplateType.NotificationTiming == 4 ? emailTemplateType.Duration : emailTemplateType.NotificationTiming == 5 ? emailTemplateType.Duration * -1 : 0;
                currentDate = currentDate.AddDays(dateIncrease);
                lstEmployeeCode = db.Query<int>("SELECT EmployeeCode from [dbo].[Employees] where [ResignationDate] = @date and [EmployeeCode] not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)", new { type = EmailTemplateTypes.Resignations, date = currentDate }).ToList();
            }

            SendNotification(lstEmployeeCode, currentDate, emailTemplateType, string.Empty, 0);
        }

        /// <summary>
        /// Notifies direct managers about employees hired on the target date, with one message per
        /// manager listing all of that manager's new hires.
        /// </summary>
        public void NewHire(DateTime checkDate)
        {
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.NewHire);

            var currentDate = checkDate.Date;
            List<EmployeeModel> lstEmployee;
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                var dateIncrease = emailTemplateType.NotificationTiming == 4 ? emailTemplateType.Duration : emailTemplateType.NotificationTiming == 5 ? emailTemplateType.Duration * -1 : 0;
                currentDate = currentDate.AddDays(dateIncrease);
                // The inner join keeps only employees with an EmployeesExtend row and a manager;
                // ManagerCode is aliased to DirectManger to fill EmployeeModel. The flag check
                // compares ManagerCode with EmailNotificationFlag, so a manager flagged for this
                // type and date drops all of that manager's new hires.
                lstEmployee = db.Query<EmployeeModel>("SELECT EmployeeCode,ManagerCode as DirectManger from [dbo].[Employees] inner join EmployeesExtend on EmployeesExtend.EmployeeExtendCode=Employees.EmployeeCode where HiringDate = @date and New=1 and EmployeesExtend.[ManagerCode] is not null and  EmployeesExtend.[ManagerCode] not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)", new { type = EmailTemplateTypes.NewHire, date = currentDate }).ToList();
            }

            // No attachments and no attendance table; kind 0.
            SendManagerNotification(lstEmployee, currentDate, emailTemplateType, null, string.Empty, 0);
        }

        /// <summary>
        /// Notifies on active employees whose IdExpireDate equals the target date shifted by the
        /// template's timing.
        /// </summary>
        public void IdPersonal(DateTime checkDate)
        {
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.IdPersonal);

            var currentDate = checkDate.Date;
            List<int> lstEmployeeCode;
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                var dateIncrease = emailTemplateType.NotificationTiming == 4 ? emailTemplateType.Duration : emailTemplateType.NotificationTiming == 5 ? emailTemplateType.Duration * -1 : 0;
                currentDate = currentDate.AddDays(dateIncrease);
                lstEmployeeCode = db.Query<int>("SELECT EmployeeCode from [dbo].[Employees] where Active=1 and IdExpireDate = @date  and [EmployeeCode] not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)", new { type = EmailTemplateTypes.IdPersonal, date = currentDate }).ToList();
            }

            SendNotification(lstEmployeeCode, currentDate, emailTemplateType, string.Empty, 0);
        }

        /// <summary>
        /// Same expiry pattern on MilitaryData.MilitaryExpireDate, without an Active filter.
        /// </summary>
        public void Military(DateTime checkDate)
        {
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.Military);

            var currentDate = checkDate.Date;
            List<int> lstEmployeeCode;
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                var dateIncrease = emailTemplateType.NotificationTiming == 4 ? emailTemplateType.Duration : emailTemplateType.NotificationTiming == 5 ? emailTemplateType.Duration * -1 : 0;
                currentDate = currentDate.AddDays(dateIncrease);
                lstEmployeeCode = db.Query<int>("SELECT EmployeeCode from [dbo].[MilitaryData] where  MilitaryExpireDate = @date  and [EmployeeCode] not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)", new { type = EmailTemplateTypes.Military, date = currentDate }).ToList();
            }

            SendNotification(lstEmployeeCode, currentDate, emailTemplateType, string.Empty, 0);
        }

        /// <summary>
        /// Expiry notice driven by HealthCard.ExpireDate; no Active filter applies.
        /// </summary>
        public void HealthCard(DateTime checkDate)
        {
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.HealthCard);

            var currentDate = checkDate.Date;
            List<int> lstEmployeeCode;
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                var dateIncrease = emailTemplateType.NotificationTiming == 4 ? emailTemplateType.Duration : emailTemplateType.NotificationTiming == 5 ? emailTemplateType.Duration * -1 : 0;
                currentDate = currentDate.AddDays(dateIncrease);
                lstEmployeeCode = db.Query<int>("SELECT EmployeeCode from [dbo].[HealthCard] where ExpireDate = @date   and [EmployeeCode] not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)", new { type = EmailTemplateTypes.HealthCard, date = currentDate }).ToList();
            }

            SendNotification(lstEmployeeCode, currentDate, emailTemplateType, string.Empty, 0);
        }

        /// <summary>
        /// Expiry notice from EmployeeDrivingLicence.DrivingLicenceExpireDate on the shifted target
        /// date.
        /// </summary>
        public void DrivingLicense(DateTime checkDate)
        {
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.DrivingLicense);

            var currentDate = checkDate.Date;
            List<int> lstEmployeeCode;
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                var dateIncrease = emailTemplateType.NotificationTiming == 4 ? emailTemplateType.Duration : emailTemplateType.NotificationTiming == 5 ? emailTemplateType.Duration * -1 : 0;
                currentDate = currentDate.AddDays(dateIncrease);
                lstEmployeeCode = db.Query<int>("SELECT EmployeeCode from [dbo].[EmployeeDrivingLicence] where DrivingLicenceExpireDate = @date  and [EmployeeCode] not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)", new { type = EmailTemplateTypes.DrivingLicense, date = currentDate }).ToList();
            }

            SendNotification(lstEmployeeCode, currentDate, emailTemplateType, string.Empty, 0);
        }

        /// <summary>
        /// Reads the expiry from EmployeesExtend, whose EmployeeExtendCode serves as the employee
        /// code for the flag check and for everything downstream.
        /// </summary>
        public void MedicalInsurance(DateTime checkDate)
        {
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.MedicalInsurance);

            var currentDate = checkDate.Date;
            List<int> lstEmployeeCode;
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                var dateIncrease = emailTemplateType.NotificationTiming == 4 ? emailTemplateType.Duration : emailTemplateType.NotificationTiming == 5 ? emailTemplateType.Duration * -1 : 0;
                currentDate = currentDate.AddDays(dateIncrease);
                lstEmployeeCode = db.Query<int>("SELECT EmployeeExtendCode from [dbo].[EmployeesExtend] where ExpireDate = @date  and [EmployeeExtendCode] not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)", new { type = EmailTemplateTypes.MedicalInsurance, date = currentDate }).ToList();
            }

            SendNotification(lstEmployeeCode, currentDate, emailTemplateType, string.Empty, 0);
        }

        /// <summary>
        /// Expiry notice from RescueCertificate.ExpireDate; the body shows the target date as
        /// ExpireDate.
        /// </summary>
        public void RescueCertificate(DateTime checkDate)
        {
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.RescueCertificate);
            var currentDate = checkDate.Date;
            List<int> lstEmployeeCode;
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                var dateIncrease = emailTemplateType.NotificationTiming == 4 ? emailTemplateType.Duration : emailTemplateType.NotificationTiming == 5 ? emailTemplateType.Duration * -1 : 0;
                currentDate = currentDate.AddDays(dateIncrease);
                lstEmployeeCode = db.Query<int>("SELECT EmployeeCode from [dbo].[RescueCertificate] where ExpireDate = @date  and [EmployeeCode] not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)", new { type = EmailTemplateTypes.RescueCertificate, date = currentDate }).ToList();
            }

            SendNotification(lstEmployeeCode, currentDate, emailTemplateType, string.Empty, 0);
        }

        /// <summary>
        /// Same expiry pattern on SkillTestCertificate.ExpireDate.
        /// </summary>
        public void SkillTestCertificate(DateTime checkDate)
        {
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.SkillTestCertificate);
            var currentDate = checkDate.Date;
            List<int> lstEmployeeCode;
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                var dateIncrease = emailTemplateType.NotificationTiming == 4 ? emailTemplateType.Duration : emailTemplateType.NotificationTiming == 5 ? emailTemplateType.Duration * -1 : 0;
                currentDate = currentDate.AddDays(dateIncrease);
                lstEmployeeCode = db.Query<int>("SELECT EmployeeCode from [dbo].[SkillTestCertificate] where ExpireDate = @date   and [EmployeeCode] not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)", new { type = EmailTemplateTypes.SkillTestCertificate, date = currentDate }).ToList();
            }

            SendNotification(lstEmployeeCode, currentDate, emailTemplateType, string.Empty, 0);
        }

        /// <summary>
        /// Same expiry pattern on MarineCertificate.ExpireDate.
        /// </summary>
        public void MarineCertificate(DateTime checkDate)
        {
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.MarineCertificate);
            var currentDate = checkDate.Date;
            List<int> lstEmployeeCode;
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                var dateIncrease = emailTemplateType.NotificationTiming == 4 ? emailTemplateType.Duration : emailTemplateType.NotificationTiming == 5 ? emailTemplateType.Duration * -1 : 0;
                currentDate = currentDate.AddDays(dateIncrease);
                lstEmployeeCode = db.Query<int>("SELECT EmployeeCode from [dbo].[MarineCertificate] where ExpireDate = @date and [EmployeeCode] not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)", new { type = EmailTemplateTypes.MarineCertificate, date = currentDate }).ToList();
            }

            SendNotification(lstEmployeeCode, currentDate, emailTemplateType, string.Empty, 0);
        }

        /// <summary>
        /// Uses the CriminalInvestigation template type for EmployeeCriminalInvestigation rows
        /// expiring on the target date.
        /// </summary>
        public void EmployeeCriminalInvestigation(DateTime checkDate)
        {
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.CriminalInvestigation);

            var currentDate = checkDate.Date;
            List<int> lstEmployeeCode;
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                var dateIncrease = emailTemplateType.NotificationTiming == 4 ? emailTemplateType.Duration : emailTemplateType.NotificationTiming == 5 ? emailTemplateType.Duration * -1 : 0;
                currentDate = currentDate.AddDays(dateIncrease);
                lstEmployeeCode = db.Query<int>("SELECT EmployeeCode from [dbo].[EmployeeCriminalInvestigation] where ExpireDate = @date  and [EmployeeCode] not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)", new { type = EmailTemplateTypes.CriminalInvestigation, date = currentDate }).ToList();
            }
            SendNotification(lstEmployeeCode, currentDate, emailTemplateType, string.Empty, 0);
        }

        /// <summary>
        /// Expiry notice from WorkPermissions.ExpireDate on the shifted target date.
        /// </summary>
        public void WorkPermission(DateTime checkDate)
        {
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.WorkPermission);

            var currentDate = checkDate.Date;
            List<int> lstEmployeeCode;
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                var dateIncrease = emailTemplateType.NotificationTiming == 4 ? emailTemplateType.Duration : emailTemplateType.NotificationTiming == 5 ? emailTemplateType.Duration * -1 : 0;
                currentDate = currentDate.AddDays(dateIncrease);
                lstEmployeeCode = db.Query<int>("SELECT EmployeeCode from [dbo].[WorkPermissions] where ExpireDate = @date  and [EmployeeCode] not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)", new { type = EmailTemplateTypes.WorkPermission, date = currentDate }).ToList();
            }

            SendNotification(lstEmployeeCode, currentDate, emailTemplateType, string.Empty, 0);
        }

        /// <summary>
        /// Residence expiry is read from EmployeesExtend.ResidenceExpireDate and keyed by
        /// EmployeeExtendCode, like the medical insurance job.
        /// </summary>
        public void Residence(DateTime checkDate)
        {
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.Residence);

            var currentDate = checkDate.Date;
            List<int> lstEmployeeCode;
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                var dateIncrease = emailTemplateType.NotificationTiming == 4 ? emailTemplateType.Duration : emailTemplateType.NotificationTiming == 5 ? emailTemplateType.Duration * -1 : 0;
                currentDate = currentDate.AddDays(dateIncrease);
                lstEmployeeCode = db.Query<int>("SELECT EmployeeExtendCode from [dbo].[EmployeesExtend] where ResidenceExpireDate = @date   and [EmployeeExtendCode] not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)", new { type = EmailTemplateTypes.Residence, date = currentDate }).ToList();
            }

            SendNotification(lstEmployeeCode, currentDate, emailTemplateType, string.Empty, 0);
        }

        /// <summary>
        /// Notifies on employees who reach 60 on the target date.
        /// </summary>
        public void Retirement(DateTime checkDate)
        {
            var emailTemplateType = commonRepository.GeTemplateType((int)EmailTemplateTypes.Retirement);

            var currentDate = checkDate.Date;
            List<int> lstEmployeeCode;
            using (IDbConnection db = new SqlConnection(_connectionString))
            {
                var dateIncrease = emailTemplateType.NotificationTiming == 4 ? emailTemplateType.Duration : emailTemplateType.NotificationTiming == 5 ? emailTemplateType.Duration * -1 : 0;
                currentDate = currentDate.AddDays(dateIncrease);
                // Exact date match: the target moved back 60 years must equal BirthDate. AddYears
                // turns 29 February into 28 February in a non-leap year, so a 29 February birth
                // date is matched only when the target is itself 29 February.
                var currentDateMinus = currentDate.AddYears(-60);
                lstEmployeeCode = db.Query<int>("SELECT EmployeeCode from [dbo].[Employees] where BirthDate = @date  and [EmployeeCode] not in (select EmployeeCode from EmailNotificationFlag where NotificationTypeCode=@type and NotificationDate=@date)", new { type = EmailTemplateTypes.Retirement, date = currentDateMinus}).ToList();
            }
            // The target date, not the birth date, is sent on and appears in the body as
            // RetirementDate.
            SendNotification(lstEmployeeCode, currentDate, emailTemplateType, string.Empty, 0);
        }


        /// <summary>
        /// Sends one message per employee code, with that employee's own body, recipients and
        /// attachments; an empty list sends nothing.
        /// </summary>
        private void SendNotification(List<int> lstEmployeeCode, DateTime currentDate, EmailTemplateTypeModel emailTemplateType, string timeAttendTable, byte notificationKind, int? permTypeCode = null)
        {
            // Only the first template's Body and Subject are used; with no template both are null.
            var mailBody = emailTemplateType.EmailTemplate.Select(a => a.Body).FirstOrDefault();
            // Starts empty and is replaced only for the three types that load a location logo.
            // Only the probation and contract report builders read it.
            var logo = new DataTable();
            foreach (var empCode in lstEmployeeCode)
            {
                if (emailTemplateType.EmailTemplateTypeCode == (int)EmailTemplateTypes.ExpiredProbation || emailTemplateType.EmailTemplateTypeCode == (int)EmailTemplateTypes.PaySlip || emailTemplateType.EmailTemplateTypeCode == (int)EmailTemplateTypes.ContractRenewal)
                {
                    int locationCode;
                    using (IDbConnection db = new SqlConnection(_connectionString))
                    {
                        // An employee with no Employees row gives location 0 from FirstOrDefault,
                        // so the logo sought is <database>_0.png.
                        locationCode = db.Query<int>("SELECT LocationCode  from Employees where  EmployeeCode=@employeeCode", new { employeeCode = empCode }).FirstOrDefault();

                    }

                    logo = GetLogo(locationCode);
                }
                

                // Address lists are new for each employee, so recipients never carry over to the
                // next message.
                var toAddresses = new List<MailAddress>();
                var bccAddresses = new List<MailAddress>();
                var ccAddresses = new List<MailAddress>();
                var sendMail = true;
                if (emailTemplateType.EmailTemplateTypeCode == (int)EmailTemplateTypes.MissingSignIn)
                {
                    // Only missing sign-ins go through the shift-based check; every other type is
                    // sent whenever it has a To address.
                    sendMail = IsSendMailForMissingSighnIn(currentDate, timeAttendTable, empCode, emailTemplateType);
                }

                if (sendMail)
                {
                    // The body is rendered before the recipient check, so its queries run even
                    // when no To address is found.
                    var bodyBuilder = BodyBuilder(currentDate, emailTemplateType.EmailTemplateTypeCode, mailBody, empCode, timeAttendTable, permTypeCode);
                    FillAddressesList(toAddresses, emailTemplateType, commonRepository, empCode, bccAddresses, ccAddresses);
                    // Without a To address the employee is skipped; Cc and Bcc recipients alone do
                    // not trigger a send.
                    if (toAddresses.Count > 0)
                    {
                        var attachments = new List<Attachment>();

                        // A probation or contract PDF is attached only when the template enables
                        // attachments; a missing .rpt file yields null, and the mail goes without
                        // it.
                        if (emailTemplateType.EnableAttachment && emailTemplateType.EmailTemplateTypeCode == (int)EmailTemplateTypes.ExpiredProbation)
                        {

                            var companyName = "";
                            using (IDbConnection db = new SqlConnection(ConnectionString))
                            {
                                // Takes the first row returned from Company; the name feeds the
                                // probation report's Company formula.
                                companyName = db.Query<string>("Select CompanyName from [dbo].[Company]", new { languageId = LanguageId == Languages.English ? 1 : 2 }).FirstOrDefault();

                            }

                            var attachMent = GetExpiredProbationReport(empCode, logo, companyName);
                            if (attachMent != null)
                            {
                                attachments.Add(attachMent);
                            }
                        }
                        else if (emailTemplateType.EnableAttachment && emailTemplateType.EmailTemplateTypeCode == (int)EmailTemplateTypes.ContractRenewal)
                        {
                            var attachMent = GetContractRenewalReport(empCode, logo);
                            if (attachMent != null)
                            {
                                attachments.Add(attachMent);
                            }
                        }

                        // The birthday report is not attached. SaveBirthDateFile writes PNG files
                        // into ReportBirthdatePath, the folder that is also passed to the send
                        // call below.
                        if (emailTemplateType.EnableAttachment && emailTemplateType.EmailTemplateTypeCode == (int)EmailTemplateTypes.BirthDay)
                        {
                            SaveBirthDateFile(empCode);
                        }

                        // Passes empCode, type code, date and kind along with the content; the
                        // fixed 0 and string.Empty arguments match the manager path. The port goes
                        // as text.
                        commonRepository.SendMailWithEmbeddedImagesAsync(string.Empty, toAddresses, bccAddresses, ccAddresses,
                            attachments, emailTemplateType.EmailTemplate.Select(a => a.Subject).FirstOrDefault(),
                            bodyBuilder, ImagePath, emailTemplateType.SenderUserName, emailTemplateType.SenderFrom,
                            emailTemplateType.SenderPassword, emailTemplateType.SenderName,
                            emailTemplateType.SenderPort.ToString(), emailTemplateType.SenderHostName, empCode,
                            emailTemplateType.EmailTemplateTypeCode, currentDate, notificationKind,
                            emailTemplateType.EnableAttachment, ReportBirthdatePath, 0, emailTemplateType.EnableSsl);
                    }
                }
            }




        }

        /// <summary>
        /// Returns a one-row table named Logo, with ID 1 and the location's PNG bytes, for the
        /// report DataSets.
        /// </summary>
        private DataTable GetLogo(int locationCode)
        {
            var dtLogo = new DataTable("Logo");
            try
            {
                var dcID = new DataColumn("ID");
                dtLogo.Columns.Add(dcID);

                var dcFile = new DataColumn("Logo");
                // A byte[] column carries the image; AllowDBNull keeps the row valid when no image
                // loads.
                dcFile.DataType = System.Type.GetType("System.Byte[]");
                dcFile.AllowDBNull = true;
                dtLogo.Columns.Add(dcFile);

                var rwLogo = dtLogo.Rows.Add();

                rwLogo.SetField("ID", 1);

                // The file name is the database name, an underscore and the location code, looked
                // up directly under ImagePath.
                var dataBase = _dataBaseName + "_" + locationCode.ToString();

                var image = Image.FromFile(ImagePath + dataBase + ".png");
                byte[] imageData = null;
                var ms = new MemoryStream();
                // The image is re-encoded as PNG into memory whatever format the file held, and
                // the stream's buffer becomes the column value.
                image.Save(ms, ImageFormat.Png);
                imageData = ms.GetBuffer();

                rwLogo.SetField("Logo", imageData);
                return dtLogo;
            }
            catch (Exception)
            {
                return dtLogo;
            }
        }


        /// <summary>
        /// Sends one message per distinct direct manager, with Cc and Bcc recipients gathered from
        /// every employee in the list.
        /// </summary>
        private void SendManagerNotification(List<EmployeeModel> lstEmployee, DateTime currentDate, EmailTemplateTypeModel emailTemplateType, List<Attachment> attachments, string timeAttendTable, byte notificationKind, int? permTypeCode = null)
        {
            var mailBody = emailTemplateType.EmailTemplate.Select(a => a.Body).FirstOrDefault();
            // These lists are created once for the whole call, not per employee or per manager.
            var toAddresses = new List<MailAddress>();
            var bccAddresses = new List<MailAddress>();
            var ccAddresses = new List<MailAddress>();


            foreach (var employee in lstEmployee)
            {
                var empCode = employee.EmployeeCode;
                // Receivers configured as Cc are added to bccAddresses here, and those configured
                // as Bcc to ccAddresses below. FillAddressesList uses the same mapping, and both
                // lists reach the send call in that order.
                foreach (var reciever in
                    emailTemplateType.EmailRecieverDetails.Where(w => w.RecieverType == (int)EmailRecieverTypes.Cc))
                {
                    // Resolved relative to each new employee, so two employees sharing a receiver
                    // add that address twice.
                    var targetEmployee = commonRepository.GeEmployeeReciever(reciever.UserTypeCode, empCode);
                    if (targetEmployee != null)
                    {
                        bccAddresses.Add(new MailAddress(targetEmployee.EMail, targetEmployee.Arabic_Name));
                    }
                    if (!string.IsNullOrEmpty(reciever.SpecifiedEmails))
                    {
                        // Fixed comma-separated addresses, each used as both address and display
                        // name; they are added again for every employee in the list.
                        var items = reciever.SpecifiedEmails.Split(',');
                        for (var i = 0; i < items.Length; i++)
                        {
                            bccAddresses.Add(new MailAddress(items[i], items[i]));
                        }
                    }
                }


                foreach (var reciever in
                    emailTemplateType.EmailRecieverDetails.Where(w => w.RecieverType == (int)EmailRecieverTypes.Bcc))
                {
                    var targetEmployee = commonRepository.GeEmployeeReciever(reciever.UserTypeCode, empCode);
                    if (targetEmployee != null)
                    {
                        ccAddresses.Add(new MailAddress(targetEmployee.EMail, targetEmployee.Arabic_Name));
                    }
                    if (!string.IsNullOrEmpty(reciever.SpecifiedEmails))
                    {
                        var items = reciever.SpecifiedEmails.Split(',');
                        for (var i = 0; i < items.Length; i++)
                        {
                            ccAddresses.Add(new MailAddress(items[i], items[i]));
                        }
                    }
                }
            }

            // Distinct manager codes; each manager code then takes the employee's place in the
            // receiver lookup and in BodyBuilder.
            foreach (var empCode in lstEmployee.Select(a => a.DirectManger).Distinct().ToList())
            {
                // Only the To list is reset between managers; the Cc and Bcc lists built above go
                // unchanged into every manager's message.
                toAddresses.Clear();
                var managerEmail = commonRepository.GeEmployeeReciever((int)NotificationUserTypes.ManagerUser, empCode);
                if (managerEmail != null)
                {
                    toAddresses.Add(new MailAddress(managerEmail.EMail, managerEmail.Arabic_Name));
                }
                // For NewHire, BodyBuilder lists the names of all new hires on this date whose
                // ManagerCode is this manager.
                var bodyBuilder = BodyBuilder(currentDate, emailTemplateType.EmailTemplateTypeCode, mailBody, empCode, timeAttendTable, permTypeCode);
                // A manager without a resolvable email gets nothing, though the body has already
                // been built.
                if (toAddresses.Count > 0)
                {
                    commonRepository.SendMailWithEmbeddedImagesAsync(string.Empty, toAddresses, bccAddresses, ccAddresses, attachments,
                        emailTemplateType.EmailTemplate.Select(a => a.Subject).FirstOrDefault(), bodyBuilder, ImagePath,
                        emailTemplateType.SenderUserName, emailTemplateType.SenderFrom, emailTemplateType.SenderPassword,
                        emailTemplateType.SenderName, emailTemplateType.SenderPort.ToString(), emailTemplateType.SenderHostName, empCode,
                        emailTemplateType.EmailTemplateTypeCode, currentDate, notificationKind, emailTemplateType.EnableAttachment, ReportBirthdatePath, 0, emailTemplateType.EnableSsl);
                }
            }

        }

        /// <summary>
        /// Fills the model for the template type and renders it with RazorParse; a type not listed
        /// below returns an empty body.
        /// </summary>
        private string BodyBuilder(DateTime currentDate, int emailTempType, string body, int empCode, string timeAttendTable, int? permTypeCode)
        {
            var result = string.Empty;
            switch (emailTempType)
            {
                case (int)EmailTemplateTypes.MissingSignIn:
                case (int)EmailTemplateTypes.MissingSignOut:
                    var modelMissing = new MissingInOutFields();
                    using (IDbConnection db = new SqlConnection(_connectionString))
                    {
                        // Seven values are joined with commas in SQL and split back by index:
                        // Arabic name, name, the two section names, the two department names, and
                        // the code. String + with a NULL operand yields NULL, e.g. for an employee
                        // without a section, and then every field stays unset. Names must not
                        // contain commas, or every later index shifts.
                        var resultConcat = db.Query<string>("SELECT Employees.Arabic_Name +','+Employees.Name +','+Sections.Arabic_Name+','+Sections.Name +','+Departments.Arabic_Name+','+Departments.Name+','+CONVERT(NVARCHAR(20), Employees.EmployeeCode) from [dbo].[Employees] left join Sections on Sections.SectionCode=Employees.SectionCode left join Departments on Departments.DepartmentCode=Employees.DepartmentCode where  EmployeeCode=@code", new { code = empCode }).FirstOrDefault();

                        if (!string.IsNullOrEmpty(resultConcat))
                        {
                            modelMissing.EmployeeArabicName = resultConcat.Split(',')[0];
                            modelMissing.EmployeeName = resultConcat.Split(',')[1];
                            modelMissing.SectionNameAr = resultConcat.Split(',')[2];
                            modelMissing.SectionName = resultConcat.Split(',')[3];
                            modelMissing.DepartmentNameAr = resultConcat.Split(',')[4];
                            modelMissing.DepartmentName = resultConcat.Split(',')[5];
                            modelMissing.EmployeeCode = resultConcat.Split(',')[6];
                        }
                    }
                    // Formatted as year, two-digit month and two-digit day separated by dashes.
                    modelMissing.MissingSignDate = currentDate.ToString("yyyy-MM-dd");
                    result = RazorParse(body, modelMissing);
                    break;
                case (int)EmailTemplateTypes.ComeLate:
                    var modelComeLate = new LateShortTimeFields();
                    using (IDbConnection db = new SqlConnection(_connectionString))
                    {
                        // Late minutes come from the same attendance table the job queried; a
                        // missing row gives 0.
                        modelComeLate.MinutesCount = db.Query<int>("SELECT ComeLateMinutes  from " + timeAttendTable + " where  Date=@date and EmployeeCode=@code", new { date = currentDate, code = empCode }).FirstOrDefault();
                        var resultConcat = db.Query<string>("SELECT Employees.Arabic_Name +','+Employees.Name +','+Sections.Arabic_Name+','+Sections.Name +','+Departments.Arabic_Name+','+Departments.Name+','+CONVERT(NVARCHAR(20), Employees.EmployeeCode) from [dbo].[Employees] left join Sections on Sections.SectionCode=Employees.SectionCode left join Departments on Departments.DepartmentCode=Employees.DepartmentCode where  EmployeeCode=@code", new { code = empCode }).FirstOrDefault();

                        if (!string.IsNullOrEmpty(resultConcat))
                        {
                            modelComeLate.EmployeeArabicName = resultConcat.Split(',')[0];
                            modelComeLate.EmployeeName = resultConcat.Split(',')[1];
                            modelComeLate.SectionNameAr = resultConcat.Split(',')[2];
                            modelComeLate.SectionName = resultConcat.Split(',')[3];
                            modelComeLate.DepartmentNameAr = resultConcat.Split(',')[4];
                            modelComeLate.DepartmentName = resultConcat.Split(',')[5];
                            modelComeLate.EmployeeCode = resultConcat.Split(',')[6];
                        }
                    }
                    modelComeLate.EventDate = currentDate.ToString("yyyy-MM-dd");
                    result = RazorParse(body, modelComeLate);
                    break;
                case (int)EmailTemplateTypes.LeaveEarly:
                    var modelLeaveEarly = new LateShortTimeFields();
                    using (IDbConnection db = new SqlConnection(_connectionString))
                    {
                        // ShortMinutes fills MinutesCount, the same model field the late-arrival
                        // case uses.
                        modelLeaveEarly.MinutesCount = db.Query<int>("SELECT ShortMinutes  from " + timeAttendTable + " where  Date=@date and EmployeeCode=@code", new { date = currentDate, code = empCode }).FirstOrDefault();
                        var resultConcat = db.Query<string>("SELECT Employees.Arabic_Name +','+Employees.Name +','+Sections.Arabic_Name+','+Sections.Name +','+Departments.Arabic_Name+','+Departments.Name+','+CONVERT(NVARCHAR(20), Employees.EmployeeCode) from [dbo].[Employees] left join Sections on Sections.SectionCode=Employees.SectionCode left join Departments on Departments.DepartmentCode=Employees.DepartmentCode where  EmployeeCode=@code", new { code = empCode }).FirstOrDefault();

                        if (!string.IsNullOrEmpty(resultConcat))
                        {
                            modelLeaveEarly.EmployeeArabicName = resultConcat.Split(',')[0];
                            modelLeaveEarly.EmployeeName = resultConcat.Split(',')[1];
                            modelLeaveEarly.SectionNameAr = resultConcat.Split(',')[2];
                            modelLeaveEarly.SectionName = resultConcat.Split(',')[3];
                            modelLeaveEarly.DepartmentNameAr = resultConcat.Split(',')[4];
                            modelLeaveEarly.DepartmentName = resultConcat.Split(',')[5];
                            modelLeaveEarly.EmployeeCode = resultConcat.Split(',')[6];
                        }
                    }
                    modelLeaveEarly.EventDate = currentDate.ToString("yyyy-MM-dd");
                    result = RazorParse(body, modelLeaveEarly);
                    break;

                case (int)EmailTemplateTypes.PermissionsExceed:
                    var modelPermissionsExceed = new TimePermissionFields();
                    using (IDbConnection db = new SqlConnection(_connectionString))
                    {
                        // Names the permission type by its Arabic_Name; permTypeCode comes from
                        // the current pass in PermmissionExceed. This model gets no date.
                        modelPermissionsExceed.PermissionType = db.Query<string>("SELECT Arabic_Name  from TimePermissionsTypes where   TimePermissionCode=@code", new { code = permTypeCode }).FirstOrDefault();
                        var resultConcat = db.Query<string>("SELECT Employees.Arabic_Name +','+Employees.Name +','+Sections.Arabic_Name+','+Sections.Name +','+Departments.Arabic_Name+','+Departments.Name+','+CONVERT(NVARCHAR(20), Employees.EmployeeCode) from [dbo].[Employees] left join Sections on Sections.SectionCode=Employees.SectionCode left join Departments on Departments.DepartmentCode=Employees.DepartmentCode where  EmployeeCode=@code", new { code = empCode }).FirstOrDefault();

                        if (!string.IsNullOrEmpty(resultConcat))
                        {
                            modelPermissionsExceed.EmployeeArabicName = resultConcat.Split(',')[0];
                            modelPermissionsExceed.EmployeeName = resultConcat.Split(',')[1];
                            modelPermissionsExceed.SectionNameAr = resultConcat.Split(',')[2];
                            modelPermissionsExceed.SectionName = resultConcat.Split(',')[3];
                            modelPermissionsExceed.DepartmentNameAr = resultConcat.Split(',')[4];
                            modelPermissionsExceed.DepartmentName = resultConcat.Split(',')[5];
                            modelPermissionsExceed.EmployeeCode = resultConcat.Split(',')[6];
                        }
                    }
                    result = RazorParse(body, modelPermissionsExceed);
                    break;
                case (int)EmailTemplateTypes.NewHire:
                    var modelNewHire = new NewHireFields();
                    using (IDbConnection db = new SqlConnection(_connectionString))
                    {
                        // Each name is followed by " / ", so two names give "A / B / ", and
                        // cutting at the last slash leaves "A / B ". With no matching rows the
                        // string is empty, LastIndexOf returns -1, and Substring throws
                        // ArgumentOutOfRangeException.
                        var resultConcat = db.Query<string>("SELECT Arabic_Name  from [dbo].[Employees] inner join EmployeesExtend on EmployeesExtend.EmployeeExtendCode=Employees.EmployeeCode where HiringDate = @date and New=1 and ManagerCode=@code", new { code = empCode, date = currentDate }).ToList().Aggregate(string.Empty, (current, empName) => current + empName + " / ");

                        var lastIndex = resultConcat.LastIndexOf("/", StringComparison.Ordinal);
                        modelNewHire.EmployeesList = resultConcat.Substring(0, lastIndex);
                    }
                    modelNewHire.HiringDate = currentDate.ToString("yyyy-MM-dd");
                    result = RazorParse(body, modelNewHire);
                    break;
                case (int)EmailTemplateTypes.AnniversaryEmployeeJoinFacility:
                    var modelAnniversaryHiringEmployeeFields = new AnniversaryHiringEmployeeFields();
                    using (IDbConnection db = new SqlConnection(_connectionString))
                    {
                        // Column aliases match the model's property names, which is how Dapper
                        // fills AnniversaryHiringEmployeeFields; the second Employees join
                        // supplies the direct manager's names.
                        var query = new StringBuilder("Select ");
                        query.Append("emp.Arabic_Name as EmployeeArabicName,");
                        query.Append("emp.Name as EmployeeName,");
                        query.Append("emp.HiringDate as HiringDate,");
                        query.Append("Sections.Arabic_Name as SectionNameAr,");
                        query.Append("Sections.Name as SectionName,");
                        query.Append("Departments.Arabic_Name as DepartmentNameAr,");
                        query.Append("Departments.Name as DepartmentName,");
                        query.Append("Convert(nvarchar, emp.EmployeeCode) as EmployeeCode,");
                        query.Append("dmEmp.Arabic_Name as DirectManagerNameAr,");
                        query.Append("dmEmp.Name as DirectManagerName");
                        query.Append(" From [dbo].[Employees] emp");
                        query.Append(" left join Sections on Sections.SectionCode = emp.SectionCode");
                        query.Append(" left join Departments on Departments.DepartmentCode = emp.DepartmentCode");
                        query.Append(" left join EmployeesExtend empExtend on empExtend.EmployeeExtendCode = emp.EmployeeCode");
                        query.Append(" left join Employees dmEmp on dmEmp.EmployeeCode = empExtend.ManagerCode");
                        query.Append(" where emp.EmployeeCode = @code");
                        // First throws InvalidOperationException when the employee code has no
                        // Employees row.
                        modelAnniversaryHiringEmployeeFields = db.Query<AnniversaryHiringEmployeeFields>(query.ToString(), new { code = empCode }).First();
                    }
                    result = RazorParse(body, modelAnniversaryHiringEmployeeFields);
                    break;
                case (int)EmailTemplateTypes.ExpiredProbation:
                    ProbationPeriodFields modelExpiredProbation;
                    using (IDbConnection db = new SqlConnection(_connectionString))
                    {
                        // Same aliased query as the anniversary case, without HiringDate.
                        var query = new StringBuilder("Select ");
                        query.Append("emp.Arabic_Name as EmployeeArabicName,");
                        query.Append("emp.Name as EmployeeName,");
                        query.Append("Sections.Arabic_Name as SectionNameAr,");
                        query.Append("Sections.Name as SectionName,");
                        query.Append("Departments.Arabic_Name as DepartmentNameAr,");
                        query.Append("Departments.Name as DepartmentName,");
                        query.Append("Convert(nvarchar, emp.EmployeeCode) as EmployeeCode,");
                        query.Append("dmEmp.Arabic_Name as DirectManagerNameAr,");
                        query.Append("dmEmp.Name as DirectManagerName");
                        query.Append(" From [dbo].[Employees] emp");
                        query.Append(" left join Sections on Sections.SectionCode = emp.SectionCode");
                        query.Append(" left join Departments on Departments.DepartmentCode = emp.DepartmentCode");
                        query.Append(" left join EmployeesExtend empExtend on empExtend.EmployeeExtendCode = emp.EmployeeCode");
                        query.Append(" left join Employees dmEmp on dmEmp.EmployeeCode = empExtend.ManagerCode");
                        query.Append(" where emp.EmployeeCode = @code");
                        modelExpiredProbation = db.Query<ProbationPeriodFields>(query.ToString(), new { code = empCode }).First();
                        // The probation date shown is the window date that matched, set after the
                        // query.
                        modelExpiredProbation.ProbationPeriodDate = currentDate.ToString("yyyy-MM-dd");
                    }

                    result = RazorParse(body, modelExpiredProbation);
                    break;

                case (int)EmailTemplateTypes.ContractRenewal:
                    ContractExpirationFields modelExpiredContract;
                    using (IDbConnection db = new SqlConnection(_connectionString))
                    {
                        var query = new StringBuilder("Select ");
                        query.Append("emp.Arabic_Name as EmployeeArabicName,");
                        query.Append("emp.Name as EmployeeName,");
                        query.Append("Sections.Arabic_Name as SectionNameAr,");
                        query.Append("Sections.Name as SectionName,");
                        query.Append("Departments.Arabic_Name as DepartmentNameAr,");
                        query.Append("Departments.Name as DepartmentName,");
                        query.Append("Convert(nvarchar, emp.EmployeeCode) as EmployeeCode,");
                        query.Append("dmEmp.Arabic_Name as DirectManagerNameAr,");
                        query.Append("dmEmp.Name as DirectManagerName");
                        query.Append(" From [dbo].[Employees] emp");
                        query.Append(" left join Sections on Sections.SectionCode = emp.SectionCode");
                        query.Append(" left join Departments on Departments.DepartmentCode = emp.DepartmentCode");
                        query.Append(" left join EmployeesExtend empExtend on empExtend.EmployeeExtendCode = emp.EmployeeCode");
                        query.Append(" left join Employees dmEmp on dmEmp.EmployeeCode = empExtend.ManagerCode");
                        query.Append(" where emp.EmployeeCode = @code");
                        modelExpiredContract = db.Query<ContractExpirationFields>(query.ToString(), new { code = empCode }).First();
                        // The contract expiry shown is the window date that matched in
                        // ContractRenewal.
                        modelExpiredContract.ContractExpireDate = currentDate.ToString("yyyy-MM-dd");
                    }

                    result = RazorParse(body, modelExpiredContract);
                    break;

                case (int)EmailTemplateTypes.PaySlip:
                    var modelPaySlip = new PaySlipFields();
                    using (IDbConnection db = new SqlConnection(_connectionString))
                    {
                        // Latest closed period: the highest PYear in Closing, then the highest
                        // period within that year. Period 3 gives "3 - " followed by the year.
                        var pYear = db.Query<int>("SELECT Max(PYear) from [dbo].[Closing]").FirstOrDefault();
                        var period = db.Query<byte>("SELECT Max(period) from [dbo].[Closing] where PYear = @pyear", new { pyear = pYear }).FirstOrDefault();
                        modelPaySlip.SalaryDueMonth = string.Format("{0} - {1}", period, pYear);
                        var resultConcat = db.Query<string>("SELECT Employees.Arabic_Name +','+Employees.Name +','+Sections.Arabic_Name+','+Sections.Name +','+Departments.Arabic_Name+','+Departments.Name+','+CONVERT(NVARCHAR(20), Employees.EmployeeCode) from [dbo].[Employees] left join Sections on Sections.SectionCode=Employees.SectionCode left join Departments on Departments.DepartmentCode=Employees.DepartmentCode where  EmployeeCode=@code", new { code = empCode }).FirstOrDefault();
                        if (!string.IsNullOrEmpty(resultConcat))
                        {
                            modelPaySlip.EmployeeArabicName = resultConcat.Split(',')[0];
                            modelPaySlip.EmployeeName = resultConcat.Split(',')[1];
                            // Only the names and code are copied; index 6 is still the code even
                            // though the section and department values are skipped.
                            modelPaySlip.EmployeeCode = resultConcat.Split(',')[6];
                        }

                    }
                    result = RazorParse(body, modelPaySlip);
                    break;
                case (int)EmailTemplateTypes.Resignations:
                    var modelResignationFields = new ResignationFields();
                    using (IDbConnection db = new SqlConnection(_connectionString))
                    {
                        // Nine joined values, the last two from ResignationReasons; an employee
                        // without a reason row yields NULL for the whole string and leaves every
                        // field unset.
                        var resultConcat = db.Query<string>("SELECT Employees.Arabic_Name +','+Employees.Name +','+Sections.Arabic_Name+','+Sections.Name +','+Departments.Arabic_Name+','+Departments.Name+','+CONVERT(NVARCHAR(20), Employees.EmployeeCode)+','+ResignationReasons.Name+','+ResignationReasons.Arabic_Name from [dbo].[Employees] left join Sections on Sections.SectionCode=Employees.SectionCode left join Departments on Departments.DepartmentCode=Employees.DepartmentCode left join ResignationReasons on ResignationReasons.ResignationCode=Employees.ResignationCode where  EmployeeCode=@code", new { code = empCode }).FirstOrDefault();
                        if (!string.IsNullOrEmpty(resultConcat))
                        {
                            modelResignationFields.EmployeeArabicName = resultConcat.Split(',')[0];
                            modelResignationFields.EmployeeName = resultConcat.Split(',')[1];
                            modelResignationFields.SectionNameAr = resultConcat.Split(',')[2];
                            modelResignationFields.SectionName = resultConcat.Split(',')[3];
                            modelResignationFields.DepartmentNameAr = resultConcat.Split(',')[4];
                            modelResignationFields.DepartmentName = resultConcat.Split(',')[5];
                            modelResignationFields.EmployeeCode = resultConcat.Split(',')[6];
                            modelResignationFields.ResignationName = resultConcat.Split(',')[7];
                            modelResignationFields.ResignationNameAr = resultConcat.Split(',')[8];
                        }
                    }
                    // Set outside the null check, so the date appears even when the employee
                    // fields are empty.
                    modelResignationFields.ResignationDate = currentDate.ToString("yyyy-MM-dd");

                    result = RazorParse(body, modelResignationFields);
                    break;
                case (int)EmailTemplateTypes.BirthDay:
                    var modelBirthDayFields = new BirthDayFields();
                    using (IDbConnection db = new SqlConnection(_connectionString))
                    {
                        var resultConcat = db.Query<string>("SELECT Employees.Arabic_Name +','+Employees.Name +','+Sections.Arabic_Name+','+Sections.Name +','+Departments.Arabic_Name+','+Departments.Name+','+CONVERT(NVARCHAR(20), Employees.EmployeeCode) from [dbo].[Employees] left join Sections on Sections.SectionCode=Employees.SectionCode left join Departments on Departments.DepartmentCode=Employees.DepartmentCode where  EmployeeCode=@code", new { code = empCode }).FirstOrDefault();
                        if (!string.IsNullOrEmpty(resultConcat))
                        {
                            modelBirthDayFields.EmployeeArabicName = resultConcat.Split(',')[0];
                            modelBirthDayFields.EmployeeName = resultConcat.Split(',')[1];
                            modelBirthDayFields.SectionNameAr = resultConcat.Split(',')[2];
                            modelBirthDayFields.SectionName = resultConcat.Split(',')[3];
                            modelBirthDayFields.DepartmentNameAr = resultConcat.Split(',')[4];
                            modelBirthDayFields.DepartmentName = resultConcat.Split(',')[5];
                            modelBirthDayFields.EmployeeCode = resultConcat.Split(',')[6];
                        }
                    }
                    // BirthDate holds the matched window date, not the stored birth date with its
                    // original year.
                    modelBirthDayFields.BirthDate = currentDate.ToString("yyyy-MM-dd");

                    result = RazorParse(body, modelBirthDayFields);
                    break;


                case (int)EmailTemplateTypes.VacationBalance:
                    var modelVacationFields = new VacationFields();
                    using (IDbConnection db = new SqlConnection(_connectionString))
                    {
                        // Balance for the check date's calendar year, the same row the
                        // VacationBalance job compared with Duration.
                        modelVacationFields.VacationBalance = db.Query<string>("SELECT AnnualBalance12 from [dbo].[VacationDue] where PYear = @year   and EmployeeCode=@code ", new { code = empCode, year = currentDate.Year }).FirstOrDefault();
                        var resultConcat = db.Query<string>("SELECT Employees.Arabic_Name +','+Employees.Name +','+Sections.Arabic_Name+','+Sections.Name +','+Departments.Arabic_Name+','+Departments.Name+','+CONVERT(NVARCHAR(20), Employees.EmployeeCode) from [dbo].[Employees] left join Sections on Sections.SectionCode=Employees.SectionCode left join Departments on Departments.DepartmentCode=Employees.DepartmentCode where  EmployeeCode=@code", new { code = empCode }).FirstOrDefault();
                        if (!string.IsNullOrEmpty(resultConcat))
                        {
                            modelVacationFields.EmployeeArabicName = resultConcat.Split(',')[0];
                            modelVacationFields.EmployeeName = resultConcat.Split(',')[1];
                            modelVacationFields.SectionNameAr = resultConcat.Split(',')[2];
                            modelVacationFields.SectionName = resultConcat.Split(',')[3];
                            modelVacationFields.DepartmentNameAr = resultConcat.Split(',')[4];
                            modelVacationFields.DepartmentName = resultConcat.Split(',')[5];
                            modelVacationFields.EmployeeCode = resultConcat.Split(',')[6];
                        }
                    }
                    result = RazorParse(body, modelVacationFields);

                    break;
                case (int)EmailTemplateTypes.DepartmentalChange:
                    DepartmentalChangeFields modelDepartmentalChange;
                    using (IDbConnection db = new SqlConnection(_connectionString))
                    {
                        // All joins are inner, so a promotion whose position, level, section or
                        // location code has no matching row is not returned, and First throws
                        // InvalidOperationException. With two promotions on the date, the first
                        // row returned is used.
                        modelDepartmentalChange = db.Query<DepartmentalChangeFields>(
                            "SELECT oldPosition.Arabic_Name as[OldPosition],newPosition.Arabic_Name as[NewPosition],oldLevels.Arabic_Name as[OldLevel],newLevels.Arabic_Name as[NewLevel],[OldSalary],[NewSalary],oldLocation.Arabic_Name as[OldLocation],newLocation.Arabic_Name as[NewLocation],oldSections.Arabic_Name as[OldSection],newSections.Arabic_Name as [NewSection] from [dbo].[Promotions] inner join Sections as newSections on newSections.SectionCode=Promotions.NewSection inner join Sections as oldSections on oldSections.SectionCode=Promotions.NewSection INNER join Positions as newPosition on newPosition.PositionCode=Promotions.NewPosition INNER join Positions as oldPosition on oldPosition.PositionCode=Promotions.OldPosition INNER join Levels as newLevels on newLevels.LevelCode=Promotions.NewLevel INNER join Levels as oldLevels on oldLevels.LevelCode=Promotions.OldLevel INNER join Location as newLocation on newLocation.LocationCode=Promotions.NewLocation INNER join Location as oldLocation on oldLocation.LocationCode=Promotions.OldLocation where PromotionDate = @date   and EmployeeCode=@code ",
                            new { code = empCode, date = currentDate }).First();

                        // Three joined values: Arabic name, name and code.
                        var resultConcat = db.Query<string>("SELECT Arabic_Name +','+Name+','+CONVERT(NVARCHAR(20), Employees.EmployeeCode) from [dbo].[Employees] where  EmployeeCode=@code", new { code = empCode }).FirstOrDefault();
                        if (!string.IsNullOrEmpty(resultConcat))
                        {
                            modelDepartmentalChange.EmployeeArabicName = resultConcat.Split(',')[0];
                            modelDepartmentalChange.EmployeeName = resultConcat.Split(',')[1];
                            modelDepartmentalChange.EmployeeCode = resultConcat.Split(',')[2];
                        }
                        modelDepartmentalChange.PromotionDate = currentDate.ToString("yyyy-MM-dd");

                    }
                    result = RazorParse(body, modelDepartmentalChange);

                    break;

                // Eleven expiry types share one model; ExpireDate shows the shifted target date
                // that matched.
                case (int)EmailTemplateTypes.IdPersonal:
                case (int)EmailTemplateTypes.Military:
                case (int)EmailTemplateTypes.HealthCard:
                case (int)EmailTemplateTypes.DrivingLicense:
                case (int)EmailTemplateTypes.MedicalInsurance:
                case (int)EmailTemplateTypes.RescueCertificate:
                case (int)EmailTemplateTypes.SkillTestCertificate:
                case (int)EmailTemplateTypes.MarineCertificate:
                case (int)EmailTemplateTypes.CriminalInvestigation:
                case (int)EmailTemplateTypes.WorkPermission:
                case (int)EmailTemplateTypes.Residence:
                    ExpireDateFields modelExpireDateFields;
                    using (IDbConnection db = new SqlConnection(_connectionString))
                    {
                        // Same seven-value string as the other cases, copied into the model only
                        // when it is present.
                        var resultConcat = db.Query<string>("SELECT Employees.Arabic_Name +','+Employees.Name +','+Sections.Arabic_Name+','+Sections.Name +','+Departments.Arabic_Name+','+Departments.Name+','+CONVERT(NVARCHAR(20), Employees.EmployeeCode) from [dbo].[Employees] left join Sections on Sections.SectionCode=Employees.SectionCode left join Departments on Departments.DepartmentCode=Employees.DepartmentCode where  EmployeeCode=@code", new { code = empCode }).FirstOrDefault();
                        if (!string.IsNullOrEmpty(resultConcat)) // employee
                        {
                            modelExpireDateFields = new ExpireDateFields
                            {
                                EmployeeArabicName = resultConcat.Split(',')[0],
                                EmployeeName = resultConcat.Split(',')[1],
                                SectionNameAr = resultConcat.Split(',')[2],
                                SectionName = resultConcat.Split(',')[3],
                                DepartmentNameAr = resultConcat.Split(',')[4],
                                DepartmentName = resultConcat.Split(',')[5],
                                EmployeeCode = resultConcat.Split(',')[6],
                                ExpireDate = currentDate.ToString("yyyy-MM-dd")
                            };
                        }
                        else
                        {
                            // When the string is NULL or empty, the model still carries the date,
                            // so the template renders with blank employee fields.
                            modelExpireDateFields = new ExpireDateFields
                            {

                                ExpireDate = currentDate.ToString("yyyy-MM-dd")
                            };
                        }

                    }

                    result = RazorParse(body, modelExpireDateFields);
                    break;
                // Same pattern for retirement, with the target date as RetirementDate.
                case (int)EmailTemplateTypes.Retirement:
                    RetirementFields modelRetirementFields;
                    using (IDbConnection db = new SqlConnection(_connectionString))
                    {
                        var resultConcat = db.Query<string>("SELECT Employees.Arabic_Name +','+Employees.Name +','+Sections.Arabic_Name+','+Sections.Name +','+Departments.Arabic_Name+','+Departments.Name+','+CONVERT(NVARCHAR(20), Employees.EmployeeCode) from [dbo].[Employees] left join Sections on Sections.SectionCode=Employees.SectionCode left join Departments on Departments.DepartmentCode=Employees.DepartmentCode where  EmployeeCode=@code", new { code = empCode }).FirstOrDefault();
                        if (!string.IsNullOrEmpty(resultConcat)) // employee
                        {
                            modelRetirementFields = new RetirementFields
                            {
                                EmployeeArabicName = resultConcat.Split(',')[0],
                                EmployeeName = resultConcat.Split(',')[1],
                                SectionNameAr = resultConcat.Split(',')[2],
                                SectionName = resultConcat.Split(',')[3],
                                DepartmentNameAr = resultConcat.Split(',')[4],
                                DepartmentName = resultConcat.Split(',')[5],
                                EmployeeCode = resultConcat.Split(',')[6],
                                RetirementDate = currentDate.ToString("yyyy-MM-dd")
                            };
                        }
                        else
                        {
                            modelRetirementFields = new RetirementFields
                            {

                                RetirementDate = currentDate.ToString("yyyy-MM-dd")
                            };
                        }

                    }

                    result = RazorParse(body, modelRetirementFields);
                    break;

            }


            // Stays string.Empty when the type matched no case.
            return result;

        }


        /// <summary>
        /// Appends To, Cc-type and Bcc-type receivers for one employee to the caller's lists, which
        /// it never clears, so each call needs fresh lists.
        /// </summary>
        private static void FillAddressesList(List<MailAddress> toAddresses, EmailTemplateTypeModel emailTemplateType, CommonRepository commonRepository, int empCode, List<MailAddress> bccAddresses, List<MailAddress> ccAddresses)
        {
            foreach (var reciever in emailTemplateType.EmailRecieverDetails.Where(w => w.RecieverType == (int)EmailRecieverTypes.To))
            {
                // Resolves the receiver category for this employee; a null result adds nothing.
                var targetEmployee = commonRepository.GeEmployeeReciever(reciever.UserTypeCode, empCode);
                if (targetEmployee != null)
                {
                    toAddresses.Add(new MailAddress(targetEmployee.EMail, targetEmployee.Arabic_Name));
                }
            }

            // Cc-type receivers go into bccAddresses, the same mapping SendManagerNotification
            // uses.
            foreach (var reciever in
                    emailTemplateType.EmailRecieverDetails.Where(w => w.RecieverType == (int)EmailRecieverTypes.Cc))
            {
                var targetEmployee = commonRepository.GeEmployeeReciever(reciever.UserTypeCode, empCode);
                if (targetEmployee != null)
                {
                    bccAddresses.Add(new MailAddress(targetEmployee.EMail, targetEmployee.Arabic_Name));
                }
                // For departmental changes with IsSendToOldManager set, the receiver is also
                // resolved through GetOldEmployeeReciever and added when found.
                if (emailTemplateType.EmailTemplateTypeCode == (int)EmailTemplateTypes.DepartmentalChange && emailTemplateType.IsSendToOldManager)
                {
                    var oldtargetEmployee = commonRepository.GetOldEmployeeReciever(reciever.UserTypeCode, empCode);
                    if (oldtargetEmployee != null)
                    {
                        bccAddresses.Add(new MailAddress(oldtargetEmployee.EMail, oldtargetEmployee.Arabic_Name));
                    }
                }
                if (!string.IsNullOrEmpty(reciever.SpecifiedEmails))
                {
                    // Each comma-separated entry is used as both address and display name.
                    // MailAddress throws on an entry it cannot parse, such as the empty one a
                    // trailing comma leaves, and the exception propagates out of SendNotification.
                    var items = reciever.SpecifiedEmails.Split(',');
                    for (var i = 0; i < items.Length; i++)
                    {
                        bccAddresses.Add(new MailAddress(items[i], items[i]));
                    }
                }

                }


                // Bcc-type receivers go into ccAddresses, mirroring the Cc block above, including
                // the old-manager lookup.
                foreach (var reciever in
                    emailTemplateType.EmailRecieverDetails.Where(w => w.RecieverType == (int)EmailRecieverTypes.Bcc))
                {
                    var targetEmployee = commonRepository.GeEmployeeReciever(reciever.UserTypeCode, empCode);
                    if (targetEmployee != null)
                    {
                        ccAddresses.Add(new MailAddress(targetEmployee.EMail, targetEmployee.Arabic_Name));
                    }
                    if (emailTemplateType.EmailTemplateTypeCode == (int)EmailTemplateTypes.DepartmentalChange && emailTemplateType.IsSendToOldManager)
                    {
                        var oldtargetEmployee = commonRepository.GetOldEmployeeReciever(reciever.UserTypeCode, empCode);
                        if (oldtargetEmployee != null)
                        {
                            ccAddresses.Add(new MailAddress(oldtargetEmployee.EMail, oldtargetEmployee.Arabic_Name));
                        }
                    }
                    if (!string.IsNullOrEmpty(reciever.SpecifiedEmails))
                    {
                        var items = reciever.SpecifiedEmails.Split(',');
                        for (var i = 0; i < items.Length; i++)
                        {
                            ccAddresses.Add(new MailAddress(items[i], items[i]));
                        }
                    }
                }
            }


            /// <summary>
            /// Decides whether a missing sign-in is reported, based on the employee's shift start
            /// and a grace period in minutes.
            /// </summary>
            private bool IsSendMailForMissingSighnIn(DateTime currentDate, string timeAttendTable, int empCode, EmailTemplateTypeModel emailTemplateType)
            {
                using (IDbConnection db = new SqlConnection(_connectionString))
                {
                    // Shift code from the attendance row. A missing row yields null, the
                    // ShiftsTypes lookups then find nothing, and the method returns false.
                    var shiftType = db.Query<int?>("SELECT ShiftCode  from " + timeAttendTable + " where  Date=@date and EmployeeCode=@code", new { date = currentDate, code = empCode }).FirstOrDefault();
                    var ignoreLateTimeIfLessThan = db.Query<float?>("SELECT IgnoreLateTimeIfLessThan  from ShiftsTypes  where ShiftCode=@code", new { code = shiftType }).FirstOrDefault();
                    var shiftTimeFrom = db.Query<string>("SELECT ShiftTimeFrom  from ShiftsTypes  where ShiftCode=@code", new { code = shiftType }).FirstOrDefault();

                    // Grace minutes are the larger of the shift's IgnoreLateTimeIfLessThan and the
                    // template Duration. A null shift value compares false, so the template
                    // Duration wins. Shift 10 and template 15 give 15.
                    var duration = ignoreLateTimeIfLessThan > emailTemplateType.Duration ? ignoreLateTimeIfLessThan : emailTemplateType.Duration;
                    if (shiftTimeFrom != null)
                    {
                        // ShiftTimeFrom is read as hours and minutes separated by a colon; text
                        // without a colon throws, since Split(':')[1] does not exist.
                        var timeFrom = new TimeSpan(Convert.ToInt16(shiftTimeFrom.Split(':')[0]), Convert.ToInt16(shiftTimeFrom.Split(':')[1]), 0);
                        // Returns true only while shift start plus grace is later than
                        // currentDate's time of day: a start of 08:00 with 15 minutes gives true
                        // for times before 08:15. The int cast drops fractional minutes, so 12.5
                        // becomes 12.
                        if (timeFrom.Add(new TimeSpan(0, (int)duration, 0)) > currentDate.TimeOfDay)
                        {
                            return true;
                        }
                    }
                    return false;
                }

            }


            /// <summary>
            /// Renders 147.rpt for one employee to PDF and turns its first page into BirthDate.png
            /// under ReportBirthdatePath; nothing is returned to the caller.
            /// </summary>
            private void SaveBirthDateFile(int employeeCode)
            {
                var sb = new StringBuilder();
                sb.Append("select * from dbo.Divisions;");
                sb.Append("select * from dbo.Positions;");
                sb.Append("select * from dbo.Cities;");
                sb.Append("select * from dbo.Departments;");
                sb.Append("select * from dbo.Location;");
                sb.Append("select * from dbo.Sections;");
                sb.Append("select * from dbo.Religion;");
                // Only EmployeeEducationData and Employees are filtered by the employee; the other
                // seven tables are loaded whole.
                sb.Append("select * from dbo.EmployeeEducationData where EmployeeCode = " +
                    employeeCode.ToString() + ";");
                sb.Append(string.Format("select * from dbo.Employees where EmployeeCode = {0};", employeeCode));
                using (var ds = new DataSet())
                {
                    new SqlDataAdapter(sb.ToString(), ConnectionString).Fill(ds);
                    // Names assigned by position follow the Append order above; both must change
                    // together.
                    ds.Tables[0].TableName = "Divisions";
                    ds.Tables[1].TableName = "Positions";
                    ds.Tables[2].TableName = "Cities";
                    ds.Tables[3].TableName = "Departments";
                    ds.Tables[4].TableName = "Location";
                    ds.Tables[5].TableName = "Sections";
                    ds.Tables[6].TableName = "Religion";
                    ds.Tables[7].TableName = "EmployeeEducationData";
                    ds.Tables[8].TableName = "Employees";

                    var reportFileName = "147.rpt";
                    using (var report = new ReportDocument())
                    {
                        // A backslash is appended because ConvertPdfToImage and CropImage build
                        // file paths by plain concatenation.
                        var reportFileFolderPath = ReportBirthdatePath + "\\";
                        report.Load(Path.Combine(reportFileFolderPath, reportFileName));
                        report.SetDataSource(ds);
                        var reportStream = report.ExportToStream(ExportFormatType.PortableDocFormat);
                        reportStream.Seek(0, SeekOrigin.Begin);

                        // The returned path is ignored. The files have fixed names, so each
                        // birthday employee overwrites the previous employee's images.
                        ConvertPdfToImage(reportStream, reportFileFolderPath);

                        report.Close();
                        report.Dispose();
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                }
            }

            /// <summary>
            /// Renders the first PDF page with Spire.Pdf, saves it as BirthDate_1.png in the given
            /// folder, then crops that file and returns the cropped image's path.
            /// </summary>
            private string ConvertPdfToImage(Stream stream, string reportFullPath)
            {
                var doc = new PdfDocument();
                doc.LoadFromStream(stream);
                // Only page index 0 is rendered; later pages are ignored.
                var img = doc.SaveAsImage(0, PdfImageType.Metafile);

                var bitmap = new Bitmap(img.Size.Width * 2, img.Size.Height * 2);

                using (var g = Graphics.FromImage(bitmap))
                {
                    g.ScaleTransform(2, 2);
                    g.DrawImage(img, new Rectangle(new Point(0, 0), img.Size), new Rectangle(new Point(0, 0), img.Size), GraphicsUnit.Pixel);
                }

                var imageName = string.Format("BirthDate_1.png");
                var imageFullPath = reportFullPath +imageName;
                // img is saved at its rendered size; reportFullPath must end with a separator
                // because it is concatenated.
                img.Save(imageFullPath, ImageFormat.Png);
                // Arguments in parameter order: start Y 25, start X 18, height 1000, width 1000.
                return CropImage(imageFullPath, 25, 18, 1000, 1000, reportFullPath);
            }


            /// <summary>
            /// Copies a cropW by cropH region starting at (cropStartX, cropStartY) into the
            /// top-left of a canvas the size of the original, saves it as BirthDate.png in the same
            /// folder, and returns that path.
            /// </summary>
            private string CropImage(string originalFilePath, int cropStartY, int cropStartX, int cropH, int cropW, string reportFullPath)
            {
                var orginalImage = Image.FromFile(originalFilePath);
                Bitmap OriginalBmp = new Bitmap(orginalImage, orginalImage.Width, orginalImage.Height);
                // The canvas keeps the original's full size, so pixels outside the top-left region
                // keep the new bitmap's initial contents.
                var CroppedBmp = new Bitmap(orginalImage.Width, orginalImage.Height);

                var brush = new SolidBrush(Color.FromArgb(255, 255, 255));
                using (var g = Graphics.FromImage(CroppedBmp))
                {
                    // White is painted first, so any part of the region lying beyond the source
                    // image's edge shows white rather than the canvas background.
                    g.FillRectangle(brush, 0, 0, cropW, cropH);
                    // Source and destination rectangles have the same size, so the copy is 1:1
                    // without scaling. A 1200 by 1600 original yields a 1200 by 1600 file whose
                    // top-left 1000 by 1000 holds the source region starting at (18, 25).
                    g.DrawImage(OriginalBmp, new Rectangle(0, 0, cropW, cropH), new Rectangle(cropStartX, cropStartY, cropW, cropH), GraphicsUnit.Pixel);
                    g.Dispose();
                }
                var imageName = string.Format("BirthDate.png");
                var imageFullPath = reportFullPath  + imageName;
                CroppedBmp.Save(imageFullPath, System.Drawing.Imaging.ImageFormat.Png);
                CroppedBmp.Dispose();
                // The source image is disposed last; Image.FromFile keeps the file open until
                // then.
                orginalImage.Dispose();
                return imageFullPath;
            }
            #endregion
        }
    }
