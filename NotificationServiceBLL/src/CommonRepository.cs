/*
 * Loads e-mail notification settings, finds who should receive a notification, sends the mail and
 * records each successful send. GeTemplateType reads one template type together with its receiver
 * rows and default templates. GetDuration, IsActive and StratVacationBalance each read a single
 * setting through it. GeEmployeeReciever and GetOldEmployeeReciever turn a receiver type into an
 * employee code, either the employee or a manager found through an organisational unit, and return
 * that person's name and e-mail. SendMailWithEmbeddedImagesAsync inserts an EmailNotificationFlag
 * row after a successful send. The Dapper methods each open their own SqlConnection from the
 * inherited ConnectionString, while the section and employee lists go through the entity context.
 */
using NotificationServiceDAL;
using NotificationServiceModels;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using System.Net.Mail;
using System;
using System.Data.Entity.Core.Objects;
using NotificationServiceModels.Resources;

namespace NotificationServiceBLL
{
    /// <summary>
    /// Repository of common lookups and e-mail notification helpers.
    /// </summary>
    public class CommonRepository : BaseRepository
    {
        /// <summary>
        /// CTOR.
        /// </summary>
        /// <param name="languageId">The current language ID.</param>
        /// <param name="connectionString">The database Connection string.</param>
        public CommonRepository(string connectionString, Languages languageId) : base(connectionString, languageId)
        {
        }
        #region Email Function
        /// <summary>
        /// Returns null when no EmailTemplateType row has this code. Otherwise it runs two more
        /// queries on the same open connection to attach the receiver details and the default
        /// templates.
        /// </summary>
        public EmailTemplateTypeModel GeTemplateType(int templateType)
        {
            EmailTemplateTypeModel result;
            using (var connection = new SqlConnection(ConnectionString))
            {
                result = connection.Query<EmailTemplateTypeModel>("SELECT * from EmailTemplateType where EmailTemplateTypeCode=@code"
                    , new { code = templateType, }).FirstOrDefault();
                if(result!=null)
                {
                    result.EmailRecieverDetails = connection.Query<EmailRecieverDetailModel>("SELECT *  from EmailRecieverDetail where EmailTemplateTypeCode=@code", new { code = templateType, }).ToList();
                    // Only templates flagged IsDefault=1 are loaded, so non-default templates for
                    // the type never reach callers.
                    result.EmailTemplate = connection.Query<EmailTemplateModel>("SELECT *  from EmailTemplate where EmailTemplateTypeCode=@code and IsDefault=1", new { code = templateType, }).ToList();
                }
            }
            if (result != null)
            {
                // The password is decrypted after the connection is disposed, and only for a found
                // row, so callers get a plain value in the model.
                result.SenderPassword = EncryptAndDecrypt.Decrypt(result.SenderPassword);
            }
            return result;
        }
        public EmployeeModel GeEmployeeReciever(int userType, int empCode)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                // Starts at 0, so a receiver type with no matching case below looks up
                // EmployeeCode 0.
                int? code = 0;
                switch (userType)
                {
                    // Both Employee and EmployeeEx address the employee directly. EmployeeEx
                    // differs only in the final query, which reads the extended record's second
                    // e-mail.
                    case (int)EmailRecieverType.Employee:
                    case (int)EmailRecieverType.EmployeeEx:
                        code = empCode;
                        break;
                    case (int)EmailRecieverType.Manager:
                        // Manager and Manager2 come from EmployeesExtend keyed by the employee
                        // code. When no row exists, FirstOrDefault on int? gives null, and the
                        // final query then matches nothing because SQL "= NULL" is never true.
                        code = connection.Query<int?>("SELECT ManagerCode  from EmployeesExtend where EmployeeExtendCode=@code", new { code = empCode, }).FirstOrDefault();
                        break;
                    case (int)EmailRecieverType.Manager2:
                        code = connection.Query<int?>("SELECT ManagerCode2  from EmployeesExtend where EmployeeExtendCode=@code", new { code = empCode, }).FirstOrDefault();
                        break;
                    case (int)EmailRecieverType.SectionManager:
                        // The org-unit cases join the employee to their section, department,
                        // division, location or project and take that unit's ManagerCode. For
                        // example, an employee in section S1 whose manager code is 40 resolves to
                        // employee 40.
                        code = connection.Query<int?>("SELECT ManagerCode  from Sections inner join Employees on Employees.SectionCode=Sections.SectionCode  where EmployeeCode=@code", new { code = empCode, }).FirstOrDefault();
                        break;
                    case (int)EmailRecieverType.DepartmentManager:
                        code = connection.Query<int?>("SELECT ManagerCode  from Departments inner join Employees on Employees.DepartmentCode=Departments.DepartmentCode  where EmployeeCode=@code", new { code = empCode, }).FirstOrDefault();
                        break;
                    case (int)EmailRecieverType.DivisionManager:
                        code = connection.Query<int?>("SELECT ManagerCode  from Divisions inner join Employees on Employees.DivisionCode=Divisions.DivisionCode  where EmployeeCode=@code", new { code = empCode, }).FirstOrDefault();
                        break;
                    case (int)EmailRecieverType.LocationManager:
                        code = connection.Query<int?>("SELECT ManagerCode  from Location inner join Employees on Employees.LocationCode=Location.LocationCode  where EmployeeCode=@code", new { code = empCode, }).FirstOrDefault();
                        break;
                    case (int)EmailRecieverType.ProjectManager:
                        code = connection.Query<int?>("SELECT ManagerCode  from Projects inner join Employees on Employees.ProjectCode=Projects.ProjectCode  where EmployeeCode=@code", new { code = empCode, }).FirstOrDefault();
                        break;
                }
                // For EmployeeEx only Arabic_Name and EMail2 are selected, so the other
                // EmployeeModel fields keep their defaults. The LEN filter makes an employee with
                // an empty second e-mail return null.
                if(userType==(int)EmailRecieverType.EmployeeEx)
                return connection.Query<EmployeeModel>("SELECT Arabic_Name,EMail2  from EmployeesExtend as empExtend inner join Employees as emp on empExtend.EmployeeExtendCode=emp.EmployeeCode where EmployeeExtendCode=@code and  LEN(EMail2)>0  ",
                     new { code }).FirstOrDefault();
               // The LEN(EMail)>0 filter means a resolved person without an e-mail yields null
               // rather than a model with a blank address.
               return connection.Query<EmployeeModel>("SELECT Name,Arabic_Name,EMail,EmployeeCode  from Employees where EmployeeCode=@code and  LEN(EMail)>0  ",
                    new { code }).FirstOrDefault();

            }
        }

        /// <summary>
        /// Finds a manager of the unit the employee belonged to before a promotion, using the old
        /// codes stored in Promotions. The Promotions queries take the first row returned, with no
        /// ordering.
        /// </summary>
        public EmployeeModel GetOldEmployeeReciever(int userType, int empCode)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                int? code = 0;
                string oldcode = connection.Query<string>("SELECT OldSection  from Promotions   where EmployeeCode=@code",
                    new { code = empCode, }).FirstOrDefault();

                // Only the five unit-manager types are handled. Any other type keeps code 0.
                switch (userType)
                {
                    
                    case (int)EmailRecieverType.SectionManager:
                        code = connection.Query<int?>("SELECT ManagerCode  from Sections   where SectionCode=@code"
                            , new { code = oldcode, }).FirstOrDefault();
                        break;
                    case (int)EmailRecieverType.DepartmentManager:
                        // Department and division have no old column of their own. They are
                        // reached by walking up from the old section, through section to
                        // department, then department to division.
                        code = connection.Query<int?>("SELECT Departments.ManagerCode  from Departments inner join Sections on Sections.DepartmentCode=Departments.DepartmentCode  where Sections.SectionCode=@code", new { code = oldcode, }).FirstOrDefault();
                                               break;
                    case (int)EmailRecieverType.DivisionManager:
                        code = connection.Query<int?>("SELECT Divisions.ManagerCode  from Divisions inner join Departments on Departments.DivisionCode=Divisions.DivisionCode inner join Sections on Sections.DepartmentCode=Departments.DepartmentCode  where Sections.SectionCode=@code", new { code = oldcode, }).FirstOrDefault();
                        break;
                    case (int)EmailRecieverType.LocationManager:
                        // Location and project read their own old columns, OldLocation and
                        // OldProjectCode, rather than deriving from OldSection.
                        string oldCodeloc = connection.Query<string>("SELECT OldLocation  from Promotions   where EmployeeCode=@code",
                        new { code = empCode, }).FirstOrDefault();
                        code = connection.Query<int?>("SELECT ManagerCode  from Location   where LocationCode=@code", new { code = oldCodeloc, }).FirstOrDefault();
                        break;
                    case (int)EmailRecieverType.ProjectManager:
                        string oldCodepro = connection.Query<string>("SELECT OldProjectCode  from Promotions   where EmployeeCode=@code",
                         new { code = empCode, }).FirstOrDefault();
                        code = connection.Query<int?>("SELECT ManagerCode  from Projects   where ProjectCode=@code", new { code = oldCodepro, }).FirstOrDefault();
                        break;
                }
                // Only Arabic_Name and EMail are returned, and null is returned when that person
                // has no e-mail.
                return connection.Query<EmployeeModel>("SELECT Arabic_Name,EMail  from Employees where EmployeeCode=@code and  LEN(EMail)>0  ",
                    new { code }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Counts flag rows matching all four values: employee, notification type, date and kind. A
        /// result above zero means this notification is already recorded.
        /// </summary>
        private int CheckEmailNotificationFlagDuplicate(int employeeCode, int notificationType, DateTime notificationDate, byte notificationKind)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                return connection.QueryFirstOrDefault<int>("SELECT Count(*) FROM EmailNotificationFlag WHERE EmployeeCode=@employeeCode AND NotificationTypeCode=@notificationType AND NotificationDate=@notificationDate AND NotificationKind=@notificationKind", new { employeeCode, notificationType, notificationDate, notificationKind });
            }
        }
        /// <summary>
        /// Writes the flag row keyed by the same four values that
        /// CheckEmailNotificationFlagDuplicate counts on.
        /// </summary>
        private void AddEmailNotificationFlag(int employeeCode, int notificationType, DateTime notificationDate, byte notificationKind)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                connection.Execute("insert into EmailNotificationFlag (EmployeeCode,NotificationTypeCode,NotificationDate,NotificationKind) values(@employeeCode , @notificationType, @notificationDate,@notificationKind )", new { employeeCode, notificationType, notificationDate, notificationKind });
            }
        }
        public void SendMailWithEmbeddedImagesAsync(string connectionString, List<MailAddress> to, List<MailAddress> bcc,
            List<MailAddress> cc, List<Attachment> attachments,
            string subject, string mailBody, string imagePhysicalPath, string userName,
           string from, string password, string displyName, string portNo, string serverName
            , int employeeCode, int notificationType, DateTime notificationDate, byte notificationKind
            , bool isHaveAttachment, string reportpath, int templateType = 0, bool enableSsl = true)
        {
            bool result;
            // The report-attaching helper is used only when an attachment is requested and the
            // type is CashLoan. Any other type with isHaveAttachment set goes through the plain
            // helper, and reportpath is not used.
            if (isHaveAttachment && notificationType == (int)EmailTemplateTypeEnum.CashLoan)
            {
                result = ExtentionMethods.SendMailWithEmbeddedImagesWithAttachReport(to, bcc, cc, attachments, subject,
                    mailBody,
                    imagePhysicalPath, userName, from, password, displyName, portNo, serverName, reportpath, enableSsl);
            }
            else
            {
                result = ExtentionMethods.SendMailWithEmbeddedImages(to, bcc, cc, attachments, subject, mailBody,
                    imagePhysicalPath, userName, from, password, displyName, portNo, serverName, enableSsl);
            }
            // The flag is written only when the helper reports success, so a failed send leaves no
            // record for this notification.
            if (result)
                AddEmailNotificationFlag(employeeCode, notificationType, notificationDate, notificationKind);
        }

        public int GetDuration()
        {
            // Reads Duration from template type code 2. GeTemplateType returns null when that row
            // is missing, so the row must exist or this throws NullReferenceException.
            return GeTemplateType(2).Duration;
        }
        public bool IsActive(int emailTempType)
        {
            // Requires a template type row for emailTempType, for the same null reason.
            return GeTemplateType(emailTempType).IsActive;
        }
        public int StratVacationBalance()
        {
            // A null MinVacationBalance falls back to 1.
            return GeTemplateType((byte)EmailTemplateTypeEnum.VacationBalance).MinVacationBalance.GetValueOrDefault(1);
        }
        public int GetStratDay()
        {
            int result;
            using (var connection = new SqlConnection(ConnectionString))
            {
                // Returns 0 when the "Start Period Transaction" parameter row is missing, because
                // FirstOrDefault on int gives the default.
                result = connection.Query<int>("SELECT ParameterValue  from MainParameters where ParameterName=@name",
                    new { name = "Start Period Transaction", }).FirstOrDefault();
            }
            return result;
        }

        public List<SectionModel> GetSections()
        {

            using (var db = new NotificationEntities(ConnectionString))
            {
                // Arabic_Name holds a display label in the current language, formed as code plus
                // name. For example, section "S1" named "Sales" in a non-Arabic language gives "S1
                // - Sales".
                return db.Sections.Select(s => new SectionModel
                {
                    SectionCode = s.SectionCode,
                    Arabic_Name = s.SectionCode + " - " + (LanguageId == Languages.Arabic ? s.Arabic_Name : s.Name)
                }).ToList();
            }
        }
        public List<EmployeeModel> GetEmployees(string sectionCode)
        {
            using (var db = new NotificationEntities(ConnectionString))
            {
                // A null or empty sectionCode disables the filter and returns every employee.
                // Employee 15 becomes "15 - " followed by their name in the current language.
                return db.Employees.Where(p => string.IsNullOrEmpty(sectionCode) || p.SectionCode == sectionCode).Select(s => new EmployeeModel
                {
                    EmployeeCode = s.EmployeeCode,
                    Arabic_Name = s.EmployeeCode + " - " + (LanguageId == Languages.Arabic ? s.Arabic_Name : s.Name)
                }).ToList();
            }
        }
        public List<LookupModel> GetEmployeeSentStatus()
        {
            // Fixed filter options: 0 means all employees, 1 means sent and 2 means pending, with
            // labels taken from the resource classes.
            return new List<LookupModel>
            {
                new LookupModel{LookupCode=0,LookupName= EmailEmployeesGroupRes.AllEmployeeLabel},
                new LookupModel{LookupCode=1,LookupName= Common.SentLabel},
                new LookupModel{LookupCode=2,LookupName= Common.PendingLabel}
             };
        }
        #endregion
    }
}
