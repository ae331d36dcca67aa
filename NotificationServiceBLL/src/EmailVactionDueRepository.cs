/*
 * Builds, lists and sends vacation-due email batches, each a row in EmailVactionDue with one
 * EmailVactionDueDetail row per recipient employee. Entity Framework reads go through dbContext,
 * and raw Dapper and ADO.NET commands use the base ConnectionString. SendVactionDue picks
 * recipients by section, by email group, or from all active employees. Each path first writes each
 * recipient's detail row as unsent, then mails a Crystal Reports PDF from
 * GetVacationDueAttachment. Per-employee mail goes through SendNotification and group mail through
 * SendNotificationGroup, and UpdateEmailVactionDueDetail then records each outcome on the existing
 * row. Recipients must also appear in EmployeesFlags with the vacations-report flag false, and
 * that list is queried again in every method that needs it.
 */
using AutoMapper;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Dapper;
using NotificationServiceDAL;
using NotificationServiceModels;
using RazorEngine;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;

namespace NotificationServiceBLL
{
    /// <summary>
    /// Repository for vacation-due batches that owns one NotificationEntities context for its
    /// lifetime; callers should dispose it so that context is released.
    /// </summary>
    public class EmailVactionDueRepository : BaseRepository, IRepository<EmailVactionDueModel, int>, IDisposable
    {
        /// <summary>
        /// Set by Dispose(bool) so a second Dispose call does not dispose dbContext again.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// Built in the constructor from the same connection string that the Dapper and
        /// SqlDataAdapter calls use through ConnectionString.
        /// </summary>
        private readonly NotificationEntities dbContext = null;

        #region Paths

        /// <summary>
        /// Read from appSettings on every access. It is joined to file names by plain
        /// concatenation, as in GetLogo, so the configured value must end with a path separator for
        /// those files to resolve inside the folder.
        /// </summary>
        private string ImagePath
        {
            get { return ConfigurationManager.AppSettings["imagePhysicalPath"]; }
        }

        /// <summary>
        /// Root folder for report files; GetVacationDueAttachment appends the Database setting and
        /// a backslash to it before loading the report.
        /// </summary>
        private string ReportPath
        {
            get { return ConfigurationManager.AppSettings["reportPhysicalPath"]; }
        }

        #endregion Paths

        #region Constructor

        /// <summary>
        /// The base class keeps the connection string and language, later read back as
        /// ConnectionString and LanguageId; the EF context is opened on the same database.
        /// </summary>
        public EmailVactionDueRepository(string connectionString, Languages languageId)
            : base(connectionString, languageId)
        {
            dbContext = new NotificationEntities(connectionString);
        }

        #endregion Constructor

        #region Member Methods

        /// <summary>
        /// With disposing false, dbContext is left alone. The flag is set in both cases, so every
        /// later call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    dbContext.Dispose();
                }
            }
            this.disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Loads every batch and picks each creator and modifier name from Arabic_Name when
        /// LanguageId is Arabic, otherwise from Name.
        /// </summary>
        public List<EmailVactionDueModel> GetAll()
        {
            return dbContext.EmailVactionDue.Include(p => p.CreatedByUser).Include(p => p.ModifiedByUser).Select(p => new EmailVactionDueModel
            {
                EmailVactionDueCode = p.EmailVactionDueCode,
                PYear = p.PYear,
                Period = p.Period,
                ConPeriod = p.ConPeriod,
                CreatedByName = LanguageId == Languages.Arabic ? p.CreatedByUser.Arabic_Name : p.CreatedByUser.Name,
                CreationDate = p.CreationDate,
                ModifiedByName = LanguageId == Languages.Arabic ? p.ModifiedByUser.Arabic_Name : p.ModifiedByUser.Name,
                ModificationDate = p.ModificationDate,
                SectionCode = p.SectionCode,
                Status = p.Status
            }).ToList();
        }

        /// <summary>
        /// Single throws when no batch has this code. Unlike GetAll, this returns the CreatedBy and
        /// ModifiedBy ids rather than display names.
        /// </summary>
        public EmailVactionDueModel GetById(int id)
        {
            return dbContext.EmailVactionDue.Where(p => p.EmailVactionDueCode == id).Select(p => new EmailVactionDueModel
            {
                EmailVactionDueCode = p.EmailVactionDueCode,
                PYear = p.PYear,
                Period = p.Period,
                ConPeriod = p.ConPeriod,
                CreatedBy = p.CreatedBy,
                CreationDate = p.CreationDate,
                ModifiedBy = p.ModifiedBy,
                ModificationDate = p.ModificationDate,
                SectionCode = p.SectionCode,
                Status = p.Status
            }).Single();
        }

        /// <summary>
        /// ToList runs the query before the indexed Select, so AutoSerial is computed in memory as
        /// the 1-based position in the returned order: the first row gets 1 and the third gets 3.
        /// With no OrderBy, that order is whatever the database returns.
        /// </summary>
        public List<EmailVactionDueDetailModel> GetEmailVactionDueDetails(int id)
        {
            return dbContext.EmailVactionDueDetail.Where(p => p.EmailVactionDueCode == id).Include(p => p.Employees).ToList()
                .Select((p, i) => new EmailVactionDueDetailModel
                {
                    EmailVactionDueDetailCode = p.EmailVactionDueDetailCode,
                    EmailVactionDueCode = p.EmailVactionDueCode,
                    EmployeeCode = p.EmployeeCode,
                    EmployeeName = LanguageId == Languages.Arabic ? p.Employees.Arabic_Name : p.Employees.Name,
                    EMail = p.EMail,
                    IsSent = p.IsSent,
                    SentDate = p.SentDate,
                    AutoSerial = i + 1,
                    SectionCode = p.Employees.SectionCode,
                    Reason = p.Reason
                }).ToList();
        }

        /// <summary>
        /// Returns candidate recipients in one of three modes: an existing batch code, a list of
        /// email groups, or sections filtered by employee type. In every mode an employee must be
        /// in lstEmpVactionDues, and the batch and group modes also require Active to be 1 or 3.
        /// </summary>
        public List<EmailVactionDueDetailModel> GetEmployeeEmailVactionDueDetails(List<string> sectionCode, int? emailVactionDueCode, List<int> emailEmployeesGroupId, byte employeeType)
        {
            // emps stays an IQueryable, so each later Where is composed into one SQL query that
            // runs only at ToList.
            var emps = dbContext.Employees.Include(p => p.EmailVactionDueDetail);

            // Only employees with an EmployeesFlags row whose report flag is false are listed, so
            // an employee without a flags row is never returned by any branch.
            List<int> lstEmpVactionDues =
                dbContext.EmployeesFlags.Where(p => p.HeHasNoRightToReceiveVacationsBalancesReport.Value == false)
                .Select(s => s.EmployeeCode).ToList();

            // In the batch and group modes a null sectionCode means no section filter. In the type
            // mode it makes the method return an empty list.
            if (sectionCode != null)
            {
                emps = emps.Where(p => sectionCode.Contains(p.SectionCode));
            }
            // A null code skips this branch, as 0 does, and falls through to the group or type
            // branches.
            if (emailVactionDueCode.GetValueOrDefault() != 0)
            {
                var EmailVactionDue = dbContext.EmailVactionDue.FirstOrDefault(p => p.EmailVactionDueCode == emailVactionDueCode);
                // For a batch with Status 3, SectionCode is read as comma-separated email-group
                // ids: "4,7" becomes [4, 7], and employees are narrowed to members of those
                // groups.
                if (EmailVactionDue.Status == 3)
                {
                    var emailEmployeesGroupCodes = new List<int>();
                    var emplyoesGroupCodesString = EmailVactionDue.SectionCode.Split(',');
                    for (int i = 0; i < emplyoesGroupCodesString.Length; i++)
                    {
                        // Convert.ToInt32 throws FormatException on a non-numeric or empty part,
                        // so a value such as "4,,7" fails the whole call.
                        int employGroup = Convert.ToInt32(emplyoesGroupCodesString[i]);
                        emailEmployeesGroupCodes.Add(employGroup);
                    }
                    var employeeIdz = dbContext.EmailEmployeesGroupDetails.Where(p => emailEmployeesGroupCodes.Contains(p.EmailEmployeeGroupId)).Select(p => p.EmployeeCode).ToList();
                    emps = emps.Where(p => employeeIdz.Contains(p.EmployeeCode));
                }
                // EMail falls back to the address stored in this batch's detail row when the
                // employee's own address is an empty string. IsSent is false when the employee has
                // no detail row for the batch.
                return emps.Where(w => (lstEmpVactionDues.Contains(w.EmployeeCode) && (w.Active == 1 || w.Active == 3)))
                 .Select(p => new EmailVactionDueDetailModel
                 {
                     EmployeeCode = p.EmployeeCode,
                     EmployeeName = LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name,
                     EMail = p.EMail == "" ? p.EmailVactionDueDetail.FirstOrDefault(x => x.EmailVactionDueCode == emailVactionDueCode.Value).EMail : p.EMail,
                     IsSent = p.EmailVactionDueDetail.FirstOrDefault(x => x.EmailVactionDueCode == emailVactionDueCode.Value) == null ? false : p.EmailVactionDueDetail.FirstOrDefault(x => x.EmailVactionDueCode == emailVactionDueCode.Value).IsSent,
                     SentDate = p.EmailVactionDueDetail.FirstOrDefault(x => x.EmailVactionDueCode == emailVactionDueCode.Value).SentDate,
                 }).ToList();
            }
            else if (emailEmployeesGroupId != null)
            {
                // Runs one query per group and appends the results. An employee in two selected
                // groups appears twice, once with each group's address.
                var lstEmployees = new List<EmailVactionDueDetailModel>();
                foreach (var emailEmployeeGroupCode in emailEmployeesGroupId)
                {

                    // The group row supplies the address copied into every member's result, in
                    // place of the employee's own EMail.
                    var employeeGroup = dbContext.EmailEmployeesGroup.FirstOrDefault(p => emailEmployeeGroupCode == p.EmailEmployeesGroupId);
                    var employeeIdz = dbContext.EmailEmployeesGroupDetails.Where(p => emailEmployeeGroupCode == p.EmailEmployeeGroupId).Select(p => p.EmployeeCode).ToList();
                    // Both in-memory code lists become IN filters in the SQL, so the group's
                    // member codes and the eligibility list must both contain an employee for it
                    // to be returned.
                    var employeesGroup = emps.Where(w => (lstEmpVactionDues.Contains(w.EmployeeCode) && employeeIdz.Contains(w.EmployeeCode) && (w.Active == 1 || w.Active == 3)))
                     .Select(p => new EmailVactionDueDetailModel
                     {
                         EmployeeCode = p.EmployeeCode,
                         EmployeeName = LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name,
                         EMail = employeeGroup.EMail,
                         IsSent = false,
                         SentDate = null
                     }).ToList();
                    lstEmployees.AddRange(employeesGroup);
                }
                return lstEmployees;
            }
            else
            {
                //Forfiltring by employee type if give an employee type id  
                List<byte> employeesTypes = new List<byte>();
                // Only 1 or 0 restricts by type. Any other value, such as 2, leaves employeesTypes
                // empty, and the Count == 0 test below then lets every type through.
                if (employeeType == 1)
                {
                    employeesTypes.Add(1);
                }
                else if (employeeType == 0)
                {
                    employeesTypes.Add(0);
                }
                // In this mode sections are required; without them the empty list below is
                // returned.
                if (sectionCode != null)
                {
                    return emps.Where(w => (lstEmpVactionDues.Contains(w.EmployeeCode) && (w.Active == 1 || w.Active == 3))).Where(p => employeesTypes.Count == 0 || employeesTypes.Contains(p.EmployeeType.Value))
                  .Select(p => new EmailVactionDueDetailModel
                  {
                      EmployeeCode = p.EmployeeCode,
                      EmployeeName = LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name,
                      EMail = p.EMail,
                      IsSent = false,
                      SentDate = null
                  }).ToList();
                }
                return new List<EmailVactionDueDetailModel>();
            }
        }

        /// <summary>
        /// AutoMapper copies the model onto a new entity. After SaveChanges the entity carries the
        /// database-generated key, which is returned, and OperationResult holds the count
        /// SaveChanges reports.
        /// </summary>
        public int Add(EmailVactionDueModel model)
        {
            var entity = Mapper.Map<EmailVactionDueModel, EmailVactionDue>(model);
            dbContext.EmailVactionDue.Add(entity);
            dbContext.GetValidationErrors();
            OperationResult = dbContext.SaveChanges();
            return entity.EmailVactionDueCode;
        }

        public void Edit(EmailVactionDueModel model)
        {
            OperationResult = 1;
        }

        public void Delete(int id)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// True when a different batch already has the same PYear, Period and ConPeriod. Excluding
        /// the model's own code lets a batch be checked against the others without matching itself.
        /// </summary>
        public bool CheckVactionDueDuplicate(EmailVactionDueModel model)
        {
            return dbContext.EmailVactionDue.Any(p => p.EmailVactionDueCode != model.EmailVactionDueCode && p.PYear == model.PYear && p.Period == model.Period
                && p.ConPeriod == model.ConPeriod);
        }

        /// <summary>
        /// Lookup of month rows, with the display name chosen by LanguageId as in GetAll.
        /// </summary>
        public List<EmailMonthModel> GetEmailMonths()
        {
            return dbContext.EmailMonths.Select(s => new EmailMonthModel
            {
                EmailMonthCode = s.EmailMonthCode,
                Name = LanguageId == Languages.Arabic ? s.Arabic_Name : s.Name
            }).ToList();
        }

        #region Send Vaction Due

        /// <summary>
        /// Chooses one of three sending modes in order: a non-empty SectionCode first, then any
        /// GroupCodes, otherwise all active employees. In each mode, detail rows are written before
        /// any mail goes out.
        /// </summary>
        public void SendVactionDue(EmailVactionDueModel model)
        {

            List<int> lstEmpVactionDues =
                 dbContext.EmployeesFlags.Where(p => p.HeHasNoRightToReceiveVacationsBalancesReport.Value == false)
                 .Select(s => s.EmployeeCode).ToList();

            //For filtring by employee type if give an employee type id
            List<byte> employeesTypes = new List<byte>();
            // Same type rule as in GetEmployeeEmailVactionDueDetails: 1 or 0 filters, and any
            // other value keeps every type.
            if (model.EmployeeType == 1)
            {
                employeesTypes.Add(1);
            }
            else if (model.EmployeeType == 0)
            {
                employeesTypes.Add(0);
            }

            if (!string.IsNullOrEmpty(model.SectionCode))
            {
                List<EmployeeModel> Employees;
                // On Resend, every employee of the listed sections is taken, with parts trimmed so
                // "A, B" yields A and B, and Active is not checked. Otherwise only the employees
                // in model.LstEmployees are used. The type filter applies in both cases.
                if (model.Resend)
                {
                    var sectionCodes = model.SectionCode.Split(',').Select(s => s.Trim()).ToList();
                    Employees = dbContext.Employees.Where(p => sectionCodes.Contains(p.SectionCode)).Where(p => employeesTypes.Count == 0 || employeesTypes.Contains(p.EmployeeType.Value))
                              .Select(p => new EmployeeModel
                              {
                                  EmployeeCode = p.EmployeeCode,
                                  EMail = p.EMail,
                                  Name = p.Name,
                                  Arabic_Name = p.Arabic_Name,
                                  CurrencyCode = p.CurrencyCode,
                                  BirthDate = p.BirthDate
                              })
                            .ToList();
                }
                else
                {
                    var lstIds = model.LstEmployees.Select(x => x.EmployeeCode).ToList();
                    Employees = dbContext.Employees.Where(p => lstIds.Contains(p.EmployeeCode)).Where(p => employeesTypes.Count == 0 || employeesTypes.Contains(p.EmployeeType.Value))
                              .Select(p => new EmployeeModel
                              {
                                  EmployeeCode = p.EmployeeCode,
                                  EMail = p.EMail,
                                  Name = p.Name,
                                  Arabic_Name = p.Arabic_Name,
                                  CurrencyCode = p.CurrencyCode,
                                  BirthDate = p.BirthDate
                              })
                            .ToList();
                }
                // One connection is shared by all writes; Dapper opens a closed connection for
                // each call and closes it again.
                using (IDbConnection connection = new SqlConnection(ConnectionString))
                {
                    // Ineligible employees get no detail row here and are filtered the same way
                    // again before sending.
                    foreach (var Employee in Employees.Where(p => lstEmpVactionDues.Contains(p.EmployeeCode)))
                    {
                        try
                        {
                            // Check-then-write upsert: a count of 0 inserts a new unsent row,
                            // otherwise the existing row is reset to unsent with SentDate cleared.
                            // Either way UpdateEmailVactionDueDetail later finds a row to update.
                            var checkquery = "SELECT Count(EmailVactionDueDetailCode) from [dbo].[EmailVactionDueDetail] where EmailVactionDueCode = @emailVactionDueCode and EmployeeCode = @employeeCode";

                            var dbQuery = connection.Query<int>(checkquery, new { emailVactionDueCode = model.EmailVactionDueCode, employeeCode = Employee.EmployeeCode }).FirstOrDefault() == 0
                                          ? "insert into [dbo].[EmailVactionDueDetail] (EmailVactionDueCode,EmployeeCode,EMail,IsSent) values(@emailVactionDueCode, @employeeCode, @email, 0)"
                                          : "update [dbo].[EmailVactionDueDetail] set EMail=@email,IsSent=0,SentDate=NULL where EmployeeCode = @employeeCode and EmailVactionDueCode = @emailVactionDueCode";

                            connection.Execute(dbQuery, new { emailVactionDueCode = model.EmailVactionDueCode, employeeCode = Employee.EmployeeCode, email = Employee.EMail });
                        }
                        catch (Exception)
                        {
                            // Unlike the group and all-employee paths, a write failure here
                            // propagates. It stops the batch before any mail is sent, and rows
                            // already written remain.
                            throw;
                        }
                    }
                }

                // Sending comes after every row is written because UpdateEmailVactionDueDetail
                // only updates rows and never inserts them.
                SendNotification(Employees.Where(p => lstEmpVactionDues.Contains(p.EmployeeCode)).ToList(), model);
            }
            else if (model.GroupCodes.Count > 0)
            {
                // Each group is handled on its own. Its members are looked up with the employees
                // selected in model.LstEmployees, and a null group id is passed as 0.
                var employeeGroupRepository = new EmailEmployeesGroupRepository(ConnectionString, LanguageId);
                foreach (var employeeGroup in employeeGroupRepository.GetByIdz(model.GroupCodes))
                {
                    var selectedEmployees = model.LstEmployees.Select(x => x.EmployeeCode).ToList();

                    var empCodes = employeeGroupRepository.GetEmailGroupEmployees(employeeGroup.EmailEmployeesGroupId ?? 0, selectedEmployees);
                    var groupEmail = employeeGroup.EMail;
                    // Rows are written with the group's address, and the group mail is skipped
                    // when no eligible member remains.
                    var employees = this.SendEmailVactionDueGroup(model, empCodes, groupEmail);
                    if (employees.Count > 0)
                    {
                        SendNotificationGroup(employees, model, employeeGroup);
                    }
                }
            }
            else
            {
                // On Resend, employees already marked sent for this batch are excluded. Both
                // queries require Active = 1 and a non-empty email, and @emailVactionDueCode is
                // always bound even when the query does not use it.
                string query = model.Resend
                               ? "SELECT EmployeeCode, CurrencyCode, EMail, BirthDate,Name,Arabic_Name,EmployeeType from [dbo].[Employees] where Active = 1 and email !='' and [EmployeeCode] not in (select EmployeeCode from dbo.[EmailVactionDueDetail] where EmailVactionDueCode = @emailVactionDueCode and IsSent = 1)"
                               : "SELECT EmployeeCode, CurrencyCode, EMail, BirthDate,Name,Arabic_Name,EmployeeType from [dbo].[Employees] where Active = 1 and email !='' ";

                var Employees = SendEmailVactionDue(model, query);

                // This second pass takes active employees not yet marked sent for this batch,
                // whatever their address. Those whose first mail succeeded drop out, while those
                // with an empty address get a detail row but are skipped by SendNotification's
                // address filter.
                query = "SELECT EmployeeCode, CurrencyCode, EMail, BirthDate,Name,Arabic_Name,EmployeeType from [dbo].[Employees] where Active = 1 and [EmployeeCode] not in (select EmployeeCode from dbo.[EmailVactionDueDetail] where EmailVactionDueCode = @emailVactionDueCode and IsSent = 1)";
                Employees = SendEmailVactionDue(model, query);
            }
        }

        /// <summary>
        /// Writes unsent detail rows for the active, eligible members in empCodes, stores the group
        /// address in each, and returns those members for SendNotificationGroup. No employee-type
        /// filter is applied here.
        /// </summary>
        private List<EmployeeModel> SendEmailVactionDueGroup(EmailVactionDueModel model, List<int> empCodes, string groupEmail)
        {
            List<int> lstEmpVactionDues =
                dbContext.EmployeesFlags.Where(p => p.HeHasNoRightToReceiveVacationsBalancesReport.Value == false)
                .Select(s => s.EmployeeCode).ToList();

            string query = model.Resend
                          ? "SELECT EmployeeCode, CurrencyCode, EMail, BirthDate,Name,Arabic_Name from [dbo].[Employees] where Active = 1  and [EmployeeCode] not in (select EmployeeCode from dbo.[EmailVactionDueDetail] where EmailVactionDueCode = @emailVactionDueCode and IsSent = 1)"
                          : "SELECT EmployeeCode, CurrencyCode, EMail, BirthDate,Name,Arabic_Name from [dbo].[Employees] where Active = 1  ";

            List<EmployeeModel> Employees;
            using (IDbConnection connection = new SqlConnection(ConnectionString))
            {
                // The whole active employee set is loaded and then filtered in memory by group
                // membership and eligibility.
                Employees = connection.Query<EmployeeModel>(query, new { emailVactionDueCode = model.EmailVactionDueCode }).ToList();
                Employees = Employees.Where(p => empCodes.Contains(p.EmployeeCode)).ToList();
                Employees = Employees.Where(p => lstEmpVactionDues.Contains(p.EmployeeCode)).ToList();

                foreach (var Employee in Employees)
                {
                    try
                    {
                        var checkquery = "SELECT Count(EmailVactionDueDetailCode) from [dbo].[EmailVactionDueDetail] where EmailVactionDueCode = @emailVactionDueCode and EmployeeCode = @employeeCode";

                        var dbQuery = connection.Query<int>(checkquery, new { emailVactionDueCode = model.EmailVactionDueCode, employeeCode = Employee.EmployeeCode }).FirstOrDefault() == 0
                                      ? "insert into [dbo].[EmailVactionDueDetail] (EmailVactionDueCode,EmployeeCode,EMail,IsSent) values(@emailVactionDueCode, @employeeCode, @email, 0)"
                                      : "update [dbo].[EmailVactionDueDetail] set EMail=@email,IsSent=0,SentDate=NULL where EmployeeCode = @employeeCode and EmailVactionDueCode = @emailVactionDueCode";

                        // The row stores the group address rather than the employee's own,
                        // matching where the group mail is actually sent.
                        connection.Execute(dbQuery, new { emailVactionDueCode = model.EmailVactionDueCode, employeeCode = Employee.EmployeeCode, email = groupEmail });
                    }
                    catch (Exception ex)
                    {
                        // Failures are appended to a daily text file in the image folder, named
                        // Error plus a yyyy-MM-dd stamp. The loop then continues with the next
                        // employee.
                        var path = ConfigurationManager.AppSettings["imagePhysicalPath"].ToString();
                        var fileName = "Error" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
                        if (!File.Exists(path + fileName))
                        {
                            StreamWriter SW;
                            SW = File.CreateText(path + fileName);
                            SW.Write("\r\n" + ex + DateTime.Now.ToString() + "\r\n");
                            SW.Close();
                        }
                        else
                        {
                            StreamWriter SW;
                            SW = new StreamWriter(path + fileName, true);
                            SW.Write("\r\n" + ex + DateTime.Now.ToString() + "\r\n");
                            SW.Close();
                        }
                    }
                }
            }
            return Employees;
        }

        /// <summary>
        /// Sends a single mail to the group's address with every member's PDF attached, then marks
        /// each member's row from that one send result and their own attachment outcome.
        /// </summary>
        private void SendNotificationGroup(List<EmployeeModel> lstEmployees, EmailVactionDueModel model, EmailEmployeesGroupModel employeesGroup)
        {
            // The template type with code 27 is loaded with its templates and receivers. Single
            // throws if it is missing, and First below throws if it has no template. AsNoTracking
            // keeps the decrypted password assigned below from being tracked by the context.
            var emailTemplateType = dbContext.EmailTemplateTypes.Include(p => p.EmailTemplates).Include(y => y.EmailRecieverDetails).AsNoTracking().Single(p => p.EmailTemplateTypeCode == 27);
            var emailTemplate = emailTemplateType.EmailTemplates.First();

            if (emailTemplateType.HaveUserAccount)
            {
                // The password is decrypted only when HaveUserAccount is set; otherwise the stored
                // value is passed to the mail sender as is.
                emailTemplateType.SenderPassword = EncryptAndDecrypt.Decrypt(emailTemplateType.SenderPassword);
            }

            #region CompanyInfo

            string companyName;
            using (IDbConnection connection = new SqlConnection(ConnectionString))
            {
                // Takes the first CompanyName row, or null for an empty table, and passes it into
                // the report's Company formula.
                var query5 = "Select CompanyName from [dbo].[Company]";
                companyName = connection.Query<string>(query5, new { Languageid = LanguageId == Languages.Arabic ? 1 : 2 }).FirstOrDefault();
            }
            #endregion CompanyInfo

            var toAddresses = new List<MailAddress>();
            var ccAddresses = new List<MailAddress>();
            var bccAddresses = new List<MailAddress>();

            // The group address is the only recipient; cc and bcc stay empty because the
            // template's receiver rules are not applied to group mail.
            toAddresses.Add(new MailAddress(employeesGroup.EMail, employeesGroup.GroupArabic_Name));

            var attachments = new List<Attachment>();
            var failedEmployees = new List<int>();
            foreach (var employee in lstEmployees)
            {
                // A report that fails or has no VacationDue row is simply left out of the group
                // mail. An employee without a row is still updated with the group mail's overall
                // result below; one whose report failed records a failure.
                try
                {
                    // FirstOrDefault yields 0 for an unknown employee, and GetLogo then simply
                    // finds no image file for that location.
                    int locationCode;
                    using (IDbConnection connection = new SqlConnection(ConnectionString))
                    {
                        var query = "SELECT LocationCode  from Employees where  EmployeeCode=@employeeCode";
                        locationCode = connection.Query<int>(query, new { employeeCode = employee.EmployeeCode }).FirstOrDefault();
                    }
                    var logo = GetLogo(locationCode);
                    var attachment = GetVacationDueAttachment(employee, logo, model, companyName);
                    if (attachment != null)
                    {
                        attachments.Add(attachment);
                    }
                }
                catch
                {
                    failedEmployees.Add(employee.EmployeeCode);
                }
            }

            // The group's names fill the employee name fields and the code is empty, so the
            // template greets the group. The month text is PYear and Period joined by " - ".
            var fields = new VactionDueFields();
            fields.VactionDueMonth = string.Format("{0} - {1}", model.PYear, model.Period);
            fields.EmployeeName = employeesGroup.GroupName;
            fields.EmployeeArabicName = employeesGroup.GroupArabic_Name;
            fields.EmployeeCode = string.Empty;

            var body = RazorParse(emailTemplate.Body, fields);
            string reasonError = string.Empty;




            // The extension returns whether the send succeeded and may set reasonError through the
            // ref argument.
            var result = toAddresses.SendMailWithEmbeddedImages(ccAddresses, bccAddresses, attachments
                , emailTemplate.Subject, body, ImagePath,
                                                    emailTemplateType.SenderUserName, emailTemplateType.SenderFrom, emailTemplateType.SenderPassword, emailTemplateType.SenderName, emailTemplateType.SenderPort.ToString(), emailTemplateType.SenderHostName, ref reasonError, emailTemplateType.EnableSsl);
            var issent = true;
            if (!result)
            {
                // A failed send with no reported reason gets a fixed message, so the Reason column
                // is never empty on failure.
                reasonError = string.IsNullOrEmpty(reasonError) ? "There are error in send mail......" : reasonError;
                issent = false;
            }

            // Each member's row gets the group address. IsSent is true only if the mail went out
            // and that member's report did not throw: if the send succeeds but member 15's report
            // fails, 15 is stored unsent with the attachment message and the rest as sent.
            foreach (var employee in lstEmployees)
            {
                employee.EMail = employeesGroup.EMail;
                var failed = failedEmployees.Contains(employee.EmployeeCode);
                UpdateEmailVactionDueDetail(employee, model.EmailVactionDueCode.GetValueOrDefault(), issent && !failed, failed ? "Exception In Get Attachments" : reasonError);
            }
        }

        /// <summary>
        /// Runs the caller's query, keeps eligible employees of the requested type, writes unsent
        /// detail rows with each employee's own address, logs and skips write failures, then sends
        /// per-employee mail and returns the list.
        /// </summary>
        private List<EmployeeModel> SendEmailVactionDue(EmailVactionDueModel model, string query)
        {
            List<int> lstEmpVactionDues =
                dbContext.EmployeesFlags.Where(p => p.HeHasNoRightToReceiveVacationsBalancesReport.Value == false)
                .Select(s => s.EmployeeCode).ToList();

            //For filtring by employee type if give an employee type id
            List<byte> employeesTypes = new List<byte>();
            if (model.EmployeeType == 1)
            {
                employeesTypes.Add(1);
            }
            else if (model.EmployeeType == 0)
            {
                employeesTypes.Add(0);
            }

            List<EmployeeModel> Employees;
            using (IDbConnection connection = new SqlConnection(ConnectionString))
            {
                // Dapper maps the selected columns to EmployeeModel properties by name, and
                // @emailVactionDueCode is bound whether or not the query uses it.
                Employees = connection.Query<EmployeeModel>(query, new { emailVactionDueCode = model.EmailVactionDueCode }).ToList();
                // EmployeeType must be selected by the query. The all-employee queries include it,
                // and a null value throws in Value when a type filter is active.
                Employees = Employees.Where(p => lstEmpVactionDues.Contains(p.EmployeeCode)).Where(p => employeesTypes.Count == 0 || employeesTypes.Contains(p.EmployeeType.Value)).ToList();

                foreach (var Employee in Employees)
                {
                    try
                    {
                        var checkquery = "SELECT Count(EmailVactionDueDetailCode) from [dbo].[EmailVactionDueDetail] where EmailVactionDueCode = @emailVactionDueCode and EmployeeCode = @employeeCode";

                        var dbQuery = connection.Query<int>(checkquery, new { emailVactionDueCode = model.EmailVactionDueCode, employeeCode = Employee.EmployeeCode }).FirstOrDefault() == 0
                                      ? "insert into [dbo].[EmailVactionDueDetail] (EmailVactionDueCode,EmployeeCode,EMail,IsSent) values(@emailVactionDueCode, @employeeCode, @email, 0)"
                                      : "update [dbo].[EmailVactionDueDetail] set EMail=@email,IsSent=0,SentDate=NULL where EmployeeCode = @employeeCode and EmailVactionDueCode = @emailVactionDueCode";

                        connection.Execute(dbQuery, new { emailVactionDueCode = model.EmailVactionDueCode, employeeCode = Employee.EmployeeCode, email = Employee.EMail });
                    }
                    catch (Exception ex)
                    {
                        var path = ConfigurationManager.AppSettings["imagePhysicalPath"].ToString();
                        var fileName = "Error" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
                        if (!File.Exists(path + fileName))
                        {
                            StreamWriter SW;
                            SW = File.CreateText(path + fileName);
                            SW.Write("\r\n" + ex + DateTime.Now.ToString() + "\r\n");
                            SW.Close();
                        }
                        else
                        {
                            StreamWriter SW;
                            SW = new StreamWriter(path + fileName, true);
                            SW.Write("\r\n" + ex + DateTime.Now.ToString() + "\r\n");
                            SW.Close();
                        }
                    }
                }
            }
            // Mail is sent only after every row is written, so each send result has a row to
            // update.
            SendNotification(Employees, model);

            return Employees;
        }

        /// <summary>
        /// Sends one mail per employee with a non-empty address, addressed by the template's
        /// receiver rules. The same template, the same decrypted sender and the company name are
        /// shared across all employees.
        /// </summary>
        private void SendNotification(List<EmployeeModel> lstEmployees, EmailVactionDueModel model)
        {
            var emailTemplateType = dbContext.EmailTemplateTypes.Include(p => p.EmailTemplates).Include(y => y.EmailRecieverDetails).AsNoTracking().Single(p => p.EmailTemplateTypeCode == 27);
            var emailTemplate = emailTemplateType.EmailTemplates.First();
            if (emailTemplateType.HaveUserAccount)
            {
                emailTemplateType.SenderPassword = EncryptAndDecrypt.Decrypt(emailTemplateType.SenderPassword);
            }

            #region CompanyInfo

            string companyName;
            using (IDbConnection connection = new SqlConnection(ConnectionString))
            {
                var query5 = "Select CompanyName from [dbo].[Company]";
                companyName = connection.Query<string>(query5, new { Languageid = LanguageId == Languages.Arabic ? 1 : 2 }).FirstOrDefault();
            }

            #endregion CompanyInfo

            // Employees with an empty address get no mail and no result update, so their rows stay
            // unsent with no reason.
            foreach (var employee in lstEmployees.Where(p => !string.IsNullOrEmpty(p.EMail)))
            {
                try
                {
                    var toAddresses = new List<MailAddress>();
                    var ccAddresses = new List<MailAddress>();
                    var bccAddresses = new List<MailAddress>();

                    FillAddressesList(toAddresses, emailTemplateType, employee.EmployeeCode, bccAddresses, ccAddresses);

                    // When the receiver rules resolve no To address, nothing is sent and the row
                    // stays unsent.
                    if (toAddresses.Count > 0)
                    {
                        var fields = new VactionDueFields();
                        fields.VactionDueMonth = string.Format("{0} - {1}", model.PYear, model.Period);
                        fields.EmployeeName = employee.Name;
                        fields.EmployeeArabicName = employee.Arabic_Name;
                        fields.EmployeeCode = employee.EmployeeCode.ToString();

                        var body = RazorParse(emailTemplate.Body, fields);

                        // Each employee's location selects the logo image embedded in that
                        // employee's report.
                        int locationCode;
                        using (IDbConnection connection = new SqlConnection(ConnectionString))
                        {
                            var query = "SELECT LocationCode  from Employees where  EmployeeCode=@employeeCode";
                            locationCode = connection.Query<int>(query, new { employeeCode = employee.EmployeeCode }).FirstOrDefault();
                        }

                        DataTable logo = GetLogo(locationCode);

                        var attachment = GetVacationDueAttachment(employee,
                         logo, model,
                         companyName);

                        var attachments = new List<Attachment>();

                        attachments.Add(
                         attachment);

                        // Despite its name, this call runs synchronously: it sends, then updates
                        // the employee's detail row before the loop moves on.
                        this.SendMailWithEmbeddedImagesAsync(
                         toAddresses, bccAddresses
                         , ccAddresses
                         , attachments
                         , emailTemplate.Subject
                         , body,
                                                emailTemplateType.SenderUserName,
                                                emailTemplateType.SenderFrom,
                                                emailTemplateType.SenderPassword,
                                                emailTemplateType.SenderName,
                                                emailTemplateType.SenderPort.ToString(),
                                                emailTemplateType.SenderHostName,
                                                employee, model.EmailVactionDueCode.GetValueOrDefault(),
                                                emailTemplateType.EnableSsl
                         );
                    }
                }
                catch (Exception ex)
                {
                    var path = ConfigurationManager.AppSettings["imagePhysicalPath"].ToString();
                    var fileName = "Error" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
                    if (!File.Exists(path + fileName))
                    {
                        StreamWriter SW;
                        SW = File.CreateText(path + fileName);
                        SW.Write("\r\n" + ex.InnerException + DateTime.Now.ToString() + "\r\n");
                        SW.Close();
                    }
                    else
                    {
                        StreamWriter SW;
                        SW = new StreamWriter(path + fileName, true);
                        SW.Write("\r\n" + ex.InnerException + DateTime.Now.ToString() + "\r\n");
                        SW.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when VacationDue has no row for the employee and year. Otherwise it fills
        /// sixteen result sets for the report, renders it to PDF and wraps it in a mail attachment,
        /// password-protected when requested.
        /// </summary>
        private Attachment GetVacationDueAttachment(EmployeeModel employee, System.Data.DataTable logo, EmailVactionDueModel model, string companyName)
        {
            #region DataSet Query

            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select * from dbo.VacationDue where EmployeeCode = @employeeCode and PYear= @pYear ;");

            #endregion DataSet Query

            using (var dataset = new System.Data.DataSet())
            {
                System.Data.SqlClient.SqlDataAdapter sqlAdapter = new System.Data.SqlClient.SqlDataAdapter(stringBuilder.ToString(), ConnectionString);
                sqlAdapter.SelectCommand.Parameters.AddWithValue("@employeeCode", employee.EmployeeCode);
                // A null PYear is sent as DBNull, and since PYear = NULL matches nothing in SQL,
                // the method then returns null.
                sqlAdapter.SelectCommand.Parameters.AddWithValue("@pYear", (object)model.PYear ?? DBNull.Value);
                sqlAdapter.Fill(dataset);

                // Only the first query has run at this point, so table 0 alone decides whether the
                // full report data is loaded.
                if (dataset.Tables[0].Rows.Count > 0)
                {

                    var str = new StringBuilder();
                    str.Append("select * from dbo.VacationDue  where EmployeeCode = @employeeCode and PYear= @pYear ;");
                    str.Append("select * from dbo.Location;");
                    str.Append("select * from dbo.EmployeesAndExtend where EmployeeCode = @employeeCode;");
                    str.Append("select * from dbo.Employees where EmployeeCode = @employeeCode;");
                    str.Append("select * from dbo.Positions;");
                    str.Append("select * from dbo.Religion;");
                    str.Append("select * from dbo.Divisions;");
                    str.Append("select * from dbo.Departments;");
                    str.Append("select * from dbo.Sections;");
                    str.Append("select * from dbo.GeneralTypes;");
                    str.Append("select * from dbo.Levels;");
                    str.Append("select * from dbo.CostCenter;");
                    str.Append("select * from dbo.VacationCalculationWays;");
                    // Leave transactions are limited to those whose FromDate falls in the batch
                    // year.
                    str.Append("select * from dbo.LeaveTransaction where EmployeeCode = @employeeCode and Year(FromDate)=@pYear;");
                    str.Append("select * from dbo.VacationType;");
                    str.Append("select * from dbo.EmployeeEducationData where EmployeeCode = @employeeCode;");

                    using (var dataSet = new System.Data.DataSet())
                    {
                        System.Data.SqlClient.SqlDataAdapter sqlAdaptered = new System.Data.SqlClient.SqlDataAdapter(str.ToString(), ConnectionString);
                        sqlAdaptered.SelectCommand.Parameters.AddWithValue("@employeeCode", employee.EmployeeCode);
                        sqlAdaptered.SelectCommand.Parameters.AddWithValue("@pYear", (object)model.PYear ?? DBNull.Value);

                        sqlAdaptered.Fill(dataSet);
                        // Tables come back as Table, Table1 and so on in statement order. Renaming
                        // them by index gives the report the names it binds to, so any change to
                        // the statement list must keep these names in step.
                        dataSet.Tables[0].TableName = "VacationDue";
                        dataSet.Tables[1].TableName = "Location";
                        dataSet.Tables[2].TableName = "EmployeesAndExtend";
                        dataSet.Tables[3].TableName = "Employees";
                        dataSet.Tables[4].TableName = "Positions";
                        dataSet.Tables[5].TableName = "Religion";
                        dataSet.Tables[6].TableName = "Divisions";
                        dataSet.Tables[7].TableName = "Departments";
                        dataSet.Tables[8].TableName = "Sections";
                        dataSet.Tables[9].TableName = "GeneralTypes";
                        dataSet.Tables[10].TableName = "Levels";
                        dataSet.Tables[11].TableName = "CostCenter";
                        dataSet.Tables[12].TableName = "VacationCalculationWays";
                        dataSet.Tables[13].TableName = "LeaveTransaction";
                        dataSet.Tables[14].TableName = "VacationType";
                        dataSet.Tables[15].TableName = "EmployeeEducationData";

                        // The logo table is added as a copy, so the caller's DataTable is not
                        // attached to this DataSet.
                        dataSet.Tables.Add(logo.Copy());
                        var rpt = "690.rpt";
                        var imagePath = ConfigurationManager.AppSettings["imagePhysicalPath"].ToString();

                        using (ReportDocument report = new ReportDocument())
                        {
                            //Making Path
                            string path = ReportPath + ConfigurationManager.AppSettings["Database"] + "\\";
                            // The report is loaded from ReportPath, then a subfolder named by the
                            // Database setting.
                            report.Load(Path.Combine(path, rpt));

                            report.SetDataSource(dataSet);
                            // The company name is wrapped in single quotes to form a string
                            // literal in the report formula. MyMonth and ConMonth are set as plain
                            // number text.
                            report.DataDefinition.FormulaFields["Company"].Text = "'" + companyName + "'";
                            report.DataDefinition.FormulaFields["MyMonth"].Text = model.Period.ToString();
                            report.DataDefinition.FormulaFields["ConMonth"].Text = model.ConPeriod.ToString();
                            // The PDF stream is rewound so the attachment reads it from the start.
                            // It remains usable after the report is closed and disposed.
                            Stream PdfFile = report.ExportToStream(ExportFormatType.PortableDocFormat);

                            PdfFile.Seek(0, SeekOrigin.Begin);
                            report.Close();
                            report.Dispose();
                            // Placeholders fill in reverse: for employee NAME, code 15, period 3
                            // and year YYYY, the name is "VactionDueNAME-15-03YYYY.pdf", with
                            // Period padded to two digits.
                            var fileName = string.Format("VactionDue{3}{2}{1}{0}.pdf", model.PYear, model.Period.ToString("00"), "-" + employee.EmployeeCode.ToString() + "-", employee.Name);

                            #region password to protect pdf file

                            if (model.PasswordProtection)
                            {
                                // The password is the birth year followed by the employee code, so
                                // a birth year of 1985 and code 15 give "198515". A null BirthDate
                                // makes the cast throw, which the callers' catch blocks absorb.
                                var password = string.Format("{0}{1}", ((DateTime)employee.BirthDate).Year, employee.EmployeeCode);
                                return new Attachment(new MemoryStream(PdfFile.ProtectPDF(password)), fileName, "application/pdf");
                            }

                            #endregion password to protect pdf file

                            return new Attachment(PdfFile, fileName, "application/pdf");
                        }
                    }
                }
                return null;
            }
        }

        #endregion Send Vaction Due

        /// <summary>
        /// Builds a one-row "Logo" table with ID 1 and the bytes of the PNG named by the Database
        /// setting and location, for example HR_4.png for Database HR and location 4.
        /// </summary>
        private System.Data.DataTable GetLogo(int locationCode)
        {
            var logo = new System.Data.DataTable("Logo");
            try
            {
                System.Data.DataColumn column = new System.Data.DataColumn("ID");
                logo.Columns.Add(column);
                System.Data.DataColumn column1 = new System.Data.DataColumn("Logo");
                column1.DataType = Type.GetType("System.Byte[]");
                column1.AllowDBNull = true;
                logo.Columns.Add(column1);

                // The row is added before the image is read. If the file is missing or unreadable,
                // the catch returns the table with this row and a null Logo, and the report still
                // renders.
                var record = logo.Rows.Add();
                record.SetField("ID", 1);
                var image = ConfigurationManager.AppSettings["Database"] + "_" + locationCode;

                System.Drawing.Image image1 = System.Drawing.Image.FromFile(ImagePath + image + ".png");

                byte[] bytearry = null;
                System.IO.MemoryStream ms1 = new System.IO.MemoryStream();
                //Save the image as Png format in a Memory Stream Object
                image1.Save(ms1, System.Drawing.Imaging.ImageFormat.Png);
                //Convert Image to byte array
                bytearry = ms1.GetBuffer();

                record.SetField("Logo", bytearry);
                return logo;
            }
            catch (Exception)
            {
                return logo;
            }
        }

        /// <summary>
        /// Fills the three lists from the template's receiver rules. Each rule's UserTypeCode is
        /// resolved against the employee, and unresolved entries are skipped. Comma-separated
        /// SpecifiedEmails are added only for Cc and Bcc, each with its own address as display
        /// name.
        /// </summary>
        private void FillAddressesList(List<MailAddress> toAddresses, EmailTemplateType emailTemplateType, int empCode, List<MailAddress> bccAddresses, List<MailAddress> ccAddresses)
        {
            CommonRepository commonRepository = new CommonRepository(ConnectionString, LanguageId);
            // Resolved receivers always use Arabic_Name as display name, whatever LanguageId is. A
            // malformed address makes MailAddress throw, which SendNotification catches for that
            // employee.
            toAddresses.AddRange(emailTemplateType.EmailRecieverDetails.Where(w => w.RecieverType == (byte)EmailReceiverDetailType.To).Select(item => commonRepository.GeEmployeeReciever(item.UserTypeCode, empCode)).Where(employee => employee != null).Select(employee => new MailAddress(employee.EMail, employee.Arabic_Name)));
            foreach (var item in emailTemplateType.EmailRecieverDetails.Where(w => w.RecieverType == (byte)EmailReceiverDetailType.Bcc))
            {
                var employee = commonRepository.GeEmployeeReciever(item.UserTypeCode, empCode);
                if (employee != null)
                {
                    bccAddresses.Add(new MailAddress(employee.EMail, employee.Arabic_Name));
                }
                if (!string.IsNullOrEmpty(item.SpecifiedEmails))
                {
                    var emailsArray = item.SpecifiedEmails.Split(',');
                    bccAddresses.AddRange(emailsArray.Select(email => new MailAddress(email, email)));
                }
            }
            foreach (var item in emailTemplateType.EmailRecieverDetails.Where(w => w.RecieverType == (byte)EmailReceiverDetailType.Cc))
            {
                var employee = commonRepository.GeEmployeeReciever(item.UserTypeCode, empCode);
                if (employee != null)
                {
                    ccAddresses.Add(new MailAddress(employee.EMail, employee.Arabic_Name));
                }
                if (!string.IsNullOrEmpty(item.SpecifiedEmails))
                {
                    var emailsArray = item.SpecifiedEmails.Split(',');
                    ccAddresses.AddRange(emailsArray.Select(email => new MailAddress(email, email)));
                }
            }
        }

        private string RazorParse(string body, object model)
        {
            return Razor.Parse("@model " + model.GetType().FullName + Environment.NewLine + body, model);
        }

        /// <summary>
        /// Sends one employee's mail and writes the result to that employee's detail row, using a
        /// fixed message when a failure comes without a reason.
        /// </summary>
        private void SendMailWithEmbeddedImagesAsync(List<MailAddress> to,
                                                    List<MailAddress> bcc,
                                                    List<MailAddress> cc,
                                                    List<Attachment> attachments,
                                                    string subject,
                                                    string mailBody,
                                                    string userName,
                                                    string from,
                                                    string password,
                                                    String displyName,
                                                    String portNo,
                                                    String serverName,
                                                    EmployeeModel employee,
                                                    int emailVactionDueCode, bool enableSsl)
        {
            string reasonError = string.Empty;

            if (to.SendMailWithEmbeddedImages(bcc, cc, attachments, subject, mailBody, ImagePath, userName, from, password, displyName, portNo, serverName, ref reasonError, enableSsl))
            {
                this.UpdateEmailVactionDueDetail(employee, emailVactionDueCode, true, reasonError);
            }
            else
            {
                reasonError = string.IsNullOrEmpty(reasonError) ? "There are error in send mail......" : reasonError;
                UpdateEmailVactionDueDetail(employee, emailVactionDueCode, false, reasonError);
            }
        }

        /// <summary>
        /// Only updates an existing row; with no matching row nothing changes and no error is
        /// raised. SentDate is set to the server time whether the send succeeded or not, and the
        /// Reason column takes reasonError.
        /// </summary>
        private void UpdateEmailVactionDueDetail(EmployeeModel employee, int emailVactionDueCode, bool issent, string reasonError)
        {
            #region Execute update query

            using (IDbConnection connection = new SqlConnection(ConnectionString))
            {
                var query = "update [dbo].[EmailVactionDueDetail] set EMail=@email,IsSent=@IsSent,SentDate=getdate(),Reason=@reasonError where EmployeeCode = @employeeCode and EmailVactionDueCode = @emailVactionDueCode";
                connection.Execute(query, new { emailVactionDueCode = emailVactionDueCode, employeeCode = employee.EmployeeCode, email = employee.EMail, IsSent = issent, reasonError = reasonError });
            }

            #endregion Execute update query
        }
    }
}
#endregion Member Methods
