/*
 * Manages emailed pay-slip batches and their per-employee detail rows, and sends each pay slip as
 * a PDF by email or as SMS text. SendPaySlip first picks recipients by section list, by employee
 * group, or by a SQL query. Each chosen employee gets an EmailPaySlipDetail row, inserted or reset
 * to unsent through Dapper. A notification method then renders a Crystal Reports PDF per employee
 * through GetSalarySlip, mails it, and writes the outcome back through UpdateEmailPaySlipDetail.
 * Reads and saves of batches go through the owned Entity Framework context, while most payroll
 * queries open a new SqlConnection on the inherited ConnectionString. LanguageId chooses between
 * Arabic and other names throughout.
 */
using AutoMapper;
using Dapper;
using NotificationServiceDAL;
using NotificationServiceModels;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;



namespace NotificationServiceBLL
{
    public class EmailPaySlipRepository : BaseRepository, IRepository<EmailPaySlipModel,int>, IDisposable
    {
        /// <summary>
        /// Set once the context has been released, so a second Dispose call does not dispose it
        /// again.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// Created in the constructor from the same connection string and owned by this instance;
        /// Dispose(true) releases it.
        /// </summary>
        private readonly NotificationEntities dbContext;

        /// <summary>
        /// Read from configuration on every access. It is joined to file names by plain
        /// concatenation, so the setting must end with a path separator. It is used for logo files,
        /// the daily error log and the mail sender's image folder.
        /// </summary>
        private string ImagePath { get => ConfigurationManager.AppSettings["imagePhysicalPath"]; }
        /// <summary>
        /// Report folder root. GetSalarySlip appends the Database setting and a backslash to it
        /// before loading a report file.
        /// </summary>
        private string ReportPath { get => ConfigurationManager.AppSettings["reportPhysicalPath"]; }

        /// <summary>
        /// The base class keeps the connection string and language used later as ConnectionString
        /// and LanguageId; the context is built from the same string.
        /// </summary>
        public EmailPaySlipRepository(string connectionString,Languages languageId) : base(connectionString, languageId)
        {
            dbContext = new NotificationEntities(connectionString);
        }
        /// <summary>
        /// Standard dispose pattern: the context is released only when called with disposing true,
        /// and the flag is set either way.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.dbContext.Dispose();
                }
            }
            this.disposed = true;
        }
        public void Dispose()
        {
            Dispose(true);
            // Nothing is left for a finalizer once the context is disposed here.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Projects every batch into a model, resolving the creator and modifier to a display name.
        /// The Arabic name is used when LanguageId is Arabic and the Name column otherwise. No
        /// filter or ordering is applied, so the list follows database order.
        /// </summary>
        public List<EmailPaySlipModel> GetAll()
        {
            return dbContext.EmailPaySlips
               .Include(p => p.CreatedByUser)
               .Include(p => p.ModifiedByUser)
               .Select(p => new EmailPaySlipModel
               {
                   EmailPaySlipCode=p.EmailPaySlipCode,
                   PYear=p.PYear,
                   Period=p.Period,
                   CalculateNumber=p.CalculateNumber,
                   CreatedByName= LanguageId == Languages.Arabic ?p.CreatedByUser.Arabic_Name:p.CreatedByUser.Name,
                   CreationDate=p.CreationDate,
                   ModifiedByName= LanguageId == Languages.Arabic?p.ModifiedByUser.Arabic_Name:p.ModifiedByUser.Name,
                   ModificationDate=p.ModificationDate,
                   SectionCode=p.SectionCode,
                   Status=p.Status,
               }).ToList();
        }

        /// <summary>
        /// Single throws when no batch has this code. Unlike GetAll, it returns the raw CreatedBy
        /// and ModifiedBy values instead of names.
        /// </summary>
        public EmailPaySlipModel GetById(int id)
        {
            return dbContext.EmailPaySlips.Where(p => p.EmailPaySlipCode== id).Select(p => new EmailPaySlipModel
            {
                EmailPaySlipCode = p.EmailPaySlipCode,
                PYear = p.PYear,
                Period = p.Period,
                CalculateNumber = p.CalculateNumber,
                CreatedBy = p.CreatedBy,
                CreationDate = p.CreationDate,
                ModifiedBy = p.ModifiedBy,
                ModificationDate = p.ModificationDate,
                SectionCode = p.SectionCode,
                Status = p.Status,
            }).Single();
        }
        /// <summary>
        /// ToList runs the database query first, because the indexed Select overload is evaluated
        /// in memory. AutoSerial is the 1-based position in the returned list: the first row gets 1
        /// and the third gets 3. No OrderBy is applied, so numbering follows the order the database
        /// returns.
        /// </summary>
        public List<EmailPaySlipDetailModel> GetEmailPaySlipDetails(int id)
        {
            return dbContext.EmailPaySlipDetails
                 .Include(p=>p.Employee)
                .Where(p=>p.EmailPaySlipCode==id)
                .ToList()    
                .Select((p,i) => new EmailPaySlipDetailModel
          {
              EmailPaySlipDetailCode=p.EmailPaySlipDetailCode,
              EmailPaySlipCode=p.EmailPaySlipCode,
              EmployeeCode=p.EmployeeCode,
              EmployeeName=LanguageId == Languages.Arabic ? p.Employee.Arabic_Name:p.Employee.Name,
              EMail=p.EMail,
              IsSent=p.IsSent,
              SentDate=p.SentDate,
              AutoSerial= i+1,
              SectionCode=p.Employee.SectionCode,
              Reason=p.Reason
          }).ToList();
        }
        /// <summary>
        /// Returns candidate recipients in one of three modes. A non-zero batch code gives that
        /// batch's employees with their send status. Otherwise a non-null group id list gives the
        /// members of each group, addressed to the group email. Otherwise, when sections are given,
        /// it gives the employees of those sections, optionally narrowed by type. Every mode keeps
        /// only employees with a non-empty email who are in the EmployeesExtend eligibility list
        /// and are Active 1 or 3.
        /// </summary>
        public List<EmailPaySlipDetailModel> GetEmployeeEmailPaySlipDetails(List<string> sectionCode, int? emailPaySlipCode, int? pYear, int? period,List<int> emailEmployeesGroupId, byte employeeType)
        {
            // This connection is used only for the ResultNet query below; the other reads go
            // through dbContext.
            using (IDbConnection connection = new SqlConnection(ConnectionString))
            {
                // Still an unexecuted query here; each branch below adds more Where clauses before
                // it finally runs.
                var result = dbContext.Employees
                    .Include(p => p.EmailPaySlipDetails)
                    .Where(p => !string.IsNullOrEmpty(p.EMail));
                // Eligible codes are EmployeeExtendCode values whose flag is false. They are later
                // matched against EmployeeCode, so the two codes are taken to be the same key.
                List<int> lstEmpPaySlips = dbContext.EmployeesExtend
                                           .Where(p => p.HeHasNoRightToReceiveTheSalaryReceipt.Value == false)
                                           .Select(s => s.EmployeeExtendCode)
                                           .ToList();
                // A year of 0 becomes the current UTC year before it is used in the table name. A
                // null year stays null.
                pYear = pYear == 0 ? DateTime.UtcNow.Year : pYear;
                // Employee codes that have a net result row for the requested year and period. The
                // table name includes the year, as in dbo.ResultNet followed by the four-digit
                // year. If the query throws, for example because that year's table is absent, the
                // catch leaves the list empty.
                List<int> lstEmpIds = new List<int>();
                try
                {
                     lstEmpIds = connection.Query<int>(string.Format($"SELECT    ResultNet.EmployeeCode    FROM dbo.ResultNet{pYear} as ResultNet where ResultNet.Period={period} and ResultNet.PYear={pYear}   ")).ToList();
                }
                catch (Exception)
                {
                }
                // With a section list, an employee must be in one of the sections and also have a
                // ResultNet row. An empty lstEmpIds therefore removes everyone. Without sections,
                // lstEmpIds is not applied at all.
                if (sectionCode != null)
                {
                    result = result.Where(p => sectionCode.Contains(p.SectionCode)&&lstEmpIds.Contains(p.EmployeeCode));
                }
                // A null emailPaySlipCode skips this branch, as 0 does.
                if (emailPaySlipCode.GetValueOrDefault() != 0)
                {
                    // The batch record decides whether the batch was created for groups.
                    var emailPaySlipRecord = dbContext.EmailPaySlips
                       .FirstOrDefault(p => p.EmailPaySlipCode == emailPaySlipCode);
                    // For group batches, SectionCode holds comma-separated group ids rather than
                    // section codes. For example "3,7" gives [3, 7]. Convert.ToInt32 throws
                    // FormatException on any non-numeric part.
                    if (emailPaySlipRecord.Status == (byte)EmailPaySlipType.GroupEmpailPaySlip)
                    {
                        List<int> emailEmployeesGroupCodes = new List<int>();
                        var empGroupCodes = emailPaySlipRecord.SectionCode.Split(',');
                        for (int i = 0; i< empGroupCodes.Length;i++)
                        {
                            var s = Convert.ToInt32(empGroupCodes[i]);
                            emailEmployeesGroupCodes.Add(s);
                        }
                        // Members of any listed group. The result is intersected with the query,
                        // so only group members remain.
                        var employeeIdz = dbContext.EmailEmployeesGroupDetails
                                        .Where(p => emailEmployeesGroupCodes.Contains(p.EmailEmployeeGroupId))
                                        .Select(p => p.EmployeeCode)
                                        .ToList();
                        result = result.Where(p => employeeIdz.Contains(p.EmployeeCode));
                    }                               
                    // Only employees whose ResignationDate equals exactly this fixed value are
                    // returned in batch mode.
                    DateTime resignationDate = Convert.ToDateTime("2112-12-12 00:00:00.000");  
                   // Builds rows for the batch screen. IsSent is false when the employee has no
                   // detail row for this batch, and true or false from that row otherwise.
                   // SentDate comes from the same detail row, and the query yields null when there
                   // is none.
                   return  result.Where(w => lstEmpPaySlips.Contains(w.EmployeeCode)&& (w.Active == 1 || w.Active == 3)  &&  w.ResignationDate == resignationDate)
                        .Select(p => new EmailPaySlipDetailModel
                        {
                            EmployeeCode = p.EmployeeCode,
                            EmployeeName = LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name,
                            EMail = p.EMail =="" ? p.EmailPaySlipDetails.FirstOrDefault(x=>x.EmailPaySlipCode == emailPaySlipCode.Value).EMail : p.EMail,
                            IsSent = p.EmailPaySlipDetails.FirstOrDefault(x=>x.EmailPaySlipCode == emailPaySlipCode.Value) ==null ? false : p.EmailPaySlipDetails.FirstOrDefault(x => x.EmailPaySlipCode == emailPaySlipCode.Value).IsSent,
                            SentDate = p.EmailPaySlipDetails.FirstOrDefault(x => x.EmailPaySlipCode == emailPaySlipCode.Value).SentDate
                        }).ToList();
                }                
                else  if (emailEmployeesGroupId != null)
                {
                    // One pass per requested group id. An employee in two requested groups appears
                    // twice, once for each group. IsSent and SentDate are always reported as not
                    // sent.
                    List<EmailPaySlipDetailModel> lstEmployess = new List<EmailPaySlipDetailModel>();               
                        foreach (var emailEmployeeGroupCode in emailEmployeesGroupId)
                        {
                            // Only the group's EMail is used; every member of the group is listed
                            // with that address.
                            var employeeGroup = dbContext.EmailEmployeesGroup
                                    .FirstOrDefault(p => emailEmployeeGroupCode == p.EmailEmployeesGroupId);
                            var employeeIdz = dbContext.EmailEmployeesGroupDetails
                                        .Where(p => emailEmployeeGroupCode == p.EmailEmployeeGroupId)
                                        .Select(p => p.EmployeeCode)
                                        .ToList();
                           

                        // The section and ResultNet filter from above still applies here when
                        // sectionCode was given.
                        var  employees =   result.Where(w => lstEmpPaySlips.Contains(w.EmployeeCode) && (employeeIdz.Contains(w.EmployeeCode) && (w.Active == 1 || w.Active == 3)))
                                      .Select(p => new EmailPaySlipDetailModel
                                      {
                                          EmployeeCode = p.EmployeeCode,
                                          EmployeeName = LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name,
                                          EMail = employeeGroup.EMail,
                                          IsSent = false,
                                          SentDate = null
                                      }).ToList();
                        lstEmployess.AddRange(employees);
                        }
                        return lstEmployess;
                }

                else
                {
                    // An employeeType of 1 or 0 restricts results to that type. Any other value
                    // leaves the list empty, and the Count == 0 test below then lets every type
                    // through. For example, employeeType 2 returns all types.
                    var Employeestypes = new List<byte>();
                    if (employeeType == 1)
                    {
                        Employeestypes.Add(1);
                    }
                    else if (employeeType == 0)
                    {
                        Employeestypes.Add(0);
                    }
                    // This mode needs a section list. Without one, control falls through to the
                    // empty result at the end.
                    if (sectionCode != null)
                    {
                        return result.Where(w => lstEmpPaySlips.Contains(w.EmployeeCode) && (w.Active == 1 || w.Active == 3)).Where(p=>Employeestypes.Count == 0 || Employeestypes.Contains(p.EmployeeType.Value))
                        .Select(p => new EmailPaySlipDetailModel
                        {
                            EmployeeCode = p.EmployeeCode,
                            EmployeeName = LanguageId == Languages.Arabic ? p.Arabic_Name : p.Name,
                            EMail = p.EMail,
                            IsSent = false,
                            SentDate = null
                        }).ToList();
                    }

                }
                // Reached only when no batch code, no group list and no section list were given.
                return new List<EmailPaySlipDetailModel>();      
            }

        }

        /// <summary>
        /// Maps the model to a new entity with the static AutoMapper configuration. OperationResult
        /// receives the number of rows SaveChanges wrote. SaveChanges fills in the generated
        /// EmailPaySlipCode, which is then returned.
        /// </summary>
        public int Add(EmailPaySlipModel model)
        {
            var entity = Mapper.Map<EmailPaySlipModel, EmailPaySlip>(model);
            dbContext.EmailPaySlips.Add(entity);
            dbContext.GetValidationErrors();
            OperationResult = dbContext.SaveChanges();
            return entity.EmailPaySlipCode;
        }

        /// <summary>
        /// Single throws when the batch does not exist. SetValues copies every model property whose
        /// name matches an entity property onto the tracked entity.
        /// </summary>
        public void Edit(EmailPaySlipModel model)
        {
            var entity = dbContext.EmailPaySlips.Single(p => p.EmailPaySlipCode == model.EmailPaySlipCode);
            dbContext.Entry(entity).CurrentValues.SetValues(model);
            OperationResult = dbContext.SaveChanges();
            // SaveChanges returns 0 when no value actually changed; the result is raised to 1 so
            // callers see the same value as for a changed row.
            if (OperationResult == 0)
            {
                OperationResult= 1;
            }
        }

        /// <summary>
        /// Batches cannot be deleted through this repository; any call throws.
        /// </summary>
        public void Delete(int id)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// True when another batch has the same year, period and calculation number and already
        /// lists at least one of the model's employees. The model's own code is excluded, so an
        /// edited batch does not match itself. LstEmployees must not be null. An empty list always
        /// gives false, since no detail can match it.
        /// </summary>
        public bool CheckPaySlipDuplicate(EmailPaySlipModel model)
        {
            var employeeCodes = model.LstEmployees.Select(x => x.EmployeeCode).ToList();
            return dbContext.EmailPaySlips.Include(x => x.EmailPaySlipDetails)
                .Any(p => 
                p.EmailPaySlipCode!=model.EmailPaySlipCode
                && p.PYear == model.PYear 
                && p.Period == model.Period
                && p.CalculateNumber == model.CalculateNumber  
                && p.EmailPaySlipDetails.Any(w=>employeeCodes.Contains(w.EmployeeCode)));
        }

        /// <summary>
        /// Lookup list of months, each with its name in the current language.
        /// </summary>
        public List<EmailMonthModel> GetEmailMonths()
        {
            return dbContext.EmailMonths
                           .Select(s=>new EmailMonthModel                                                   
                           {
                              EmailMonthCode = s.EmailMonthCode,
                              Name=LanguageId == Languages.Arabic ? s.Arabic_Name:s.Name                             
                           }).ToList();
        }
        /// <summary>
        /// Entry point for sending a batch, with three routes. With SectionCode set, recipients
        /// come from the listed sections when Resend is true, or from the explicit employee list
        /// otherwise. With no SectionCode but group codes, one email per group goes to the group
        /// address. With neither, recipients come from SQL over the Employees table, or from the
        /// year's ResultNet table on a first send. Each route writes unsent detail rows before any
        /// mail goes out, so the later status updates have a row to change.
        /// </summary>
        public void SendPaySlip(EmailPaySlipModel model)
        {
            // Employees allowed to receive a salary receipt; anyone not in this list is dropped
            // before detail rows are written or mail is sent.
            var lstEmpPaySlips = dbContext.EmployeesExtend
                                          .Where(p => p.HeHasNoRightToReceiveTheSalaryReceipt.Value == false)
                                          .Select(s => s.EmployeeExtendCode)
                                          .ToList();
            // Same type rule as the listing method: 1 or 0 restricts to that type, and any other
            // value applies no type filter.
            var employeesTypes = new List<byte>();
            if (model.EmployeeType == 1)
            {
                employeesTypes.Add(1);
            }
            else if (model.EmployeeType == 0)
            {
                employeesTypes.Add(0);
            }
            // Non-empty SectionCode chooses the section route; this route ignores GroupCodes.
            if (!string.IsNullOrEmpty(model.SectionCode))
            {
                List<EmployeeModel> employeeLst;
                if (model.Resend)
                {
                    // SectionCode is a single comma-separated string here; a section matches when
                    // its code equals one of the parts.
                    var sectionCodes = model.SectionCode.Split(',').Select(s => s.Trim()).ToList();
                    employeeLst = dbContext.Employees.Where(p => sectionCodes.Contains(p.SectionCode))
                                                              .Where(p => employeesTypes.Count == 0 || employeesTypes.Contains(p.EmployeeType.Value))
                                                             .Select(p => new EmployeeModel()
                                                             {
                                                                 EmployeeCode = p.EmployeeCode,
                                                                 EMail = p.EMail,
                                                                 Name = p.Name,
                                                                 Arabic_Name = p.Arabic_Name,
                                                                 CurrencyCode = p.CurrencyCode,
                                                                 BirthDate = p.BirthDate,
                                                                 Mobile = p.Mobile
                                                             }).ToList();
                }
                else
                {
                    // Without Resend, exactly the employees the caller listed are used, still
                    // filtered by type.
                    var lstIds = model.LstEmployees.Select(x => x.EmployeeCode).ToList();
                    employeeLst = dbContext.Employees.Where(p => lstIds.Contains(p.EmployeeCode))
                                                              .Where(p => employeesTypes.Count == 0 || employeesTypes.Contains(p.EmployeeType.Value))
                                                             .Select(p => new EmployeeModel()
                                                             {
                                                                 EmployeeCode = p.EmployeeCode,
                                                                 EMail = p.EMail,
                                                                 Name = p.Name,
                                                                 Arabic_Name = p.Arabic_Name,
                                                                 CurrencyCode = p.CurrencyCode,
                                                                 BirthDate = p.BirthDate,
                                                                 Mobile = p.Mobile
                                                             }).ToList();
                }
                // Upserts one detail row per eligible employee, with the employee's current email
                // and IsSent reset to 0.
                using (IDbConnection connection = new SqlConnection(ConnectionString))
                {
                    foreach (var employee in employeeLst.Where(p => lstEmpPaySlips.Contains(p.EmployeeCode)))
                    {
                        try
                        {
                            // Counts existing rows for this batch and employee. With no row one is
                            // inserted, and with one or more they are updated. Either way the row
                            // ends up unsent with a null SentDate.
                            var foundCount = connection.Query<int>("SELECT Count(EmailPaySlipDetailCode) from [dbo].[EmailPaySlipDetail] where EmailPaySlipCode = @emailPaySlipCode and EmployeeCode = @employeeCode", new { emailPaySlipCode = model.EmailPaySlipCode, employeeCode = employee.EmployeeCode }).FirstOrDefault();
                            var sqlObj = foundCount == 0 ? new { query = "insert into [dbo].[EmailPaySlipDetail] (EmailPaySlipCode,EmployeeCode,EMail,IsSent) values(@emailPaySlipCode, @employeeCode, @email, 0)" } : new { query = "update [dbo].[EmailPaySlipDetail] set EMail=@email,IsSent=0,SentDate=NULL where EmployeeCode = @employeeCode and EmailPaySlipCode = @emailPaySlipCode" };
                            connection.Execute(sqlObj.query, new { emailPaySlipCode = model.EmailPaySlipCode, employeeCode = employee.EmployeeCode, email = employee.EMail });

                        }
                        catch (Exception)
                        {
                            // Rethrowing means a failed upsert stops the whole section send. No
                            // mail is sent, and earlier rows remain written.
                            throw;
                        }
                    }
                }
                // Only eligible employees are passed on, matching the rows just written.
                SendNotification(employeeLst.Where(p => lstEmpPaySlips.Contains(p.EmployeeCode)).ToList(), model);
            }
            else
            {
                // GroupCodes must be non-null to reach this test.
                if (model.GroupCodes.Count > 0)
                {
                    // The group repository shares this repository's connection string and
                    // language.
                    EmailEmployeesGroupRepository employeesGroupRepository = new EmailEmployeesGroupRepository(ConnectionString, LanguageId);
                    var employeesGroups = employeesGroupRepository.GetByIdz(model.GroupCodes);
                    foreach (var employeesGroup in employeesGroups)
                    {
                        var empcodes = model.LstEmployees.Select(x => x.EmployeeCode).ToList();
                        // Passes the caller's selected employee codes with the group id. The
                        // returned codes decide which members this group's email covers.
                        List<int> empCodes = employeesGroupRepository.GetEmailGroupEmployees(employeesGroup.EmailEmployeesGroupId.GetValueOrDefault(), empcodes);
                        string groupEmail = employeesGroup.EMail;
                        var lstEmployees = SendEmailPayslipGroup(model, empCodes, groupEmail);
                        // A group is mailed only when at least one member passed the eligibility
                        // and query filters.
                        if (lstEmployees.Count > 0)
                        {
                            SendNotificationGroup(lstEmployees, model, employeesGroup);
                        }
                    }

                }
                else
                {
                    // With Resend, the query takes active employees with an email who are not yet
                    // marked sent in this batch. On a first send it joins the year's ResultNet
                    // table to Employees instead. Either way @emailPaySlipCode is bound by
                    // SendEmailPayslip.
                    var SendPayLSipQuery = model.Resend ? "SELECT EmployeeType,EmployeeCode, CurrencyCode, EMail, BirthDate,Name,Arabic_Name from [dbo].[Employees] where Active = 1 and email !='' and [EmployeeCode] not in (select EmployeeCode from dbo.[EmailPaySlipDetail] where EmailPaySlipCode = @emailPaySlipCode and IsSent = 1)"
                                             : $"SELECT ResultNet.EmployeeCode, ResultNet.Period,ResultNet.CurrencyCode, Employees.EMail,Employees.BirthDate,ResultNet.Name,ResultNet.Arabic_Name FROM dbo.ResultNet{model.PYear} as ResultNet LEFT JOIN dbo.Employees ON ResultNet.EmployeeCode = Employees.EmployeeCode and ResultNet.Period={model.Period} and ResultNet.PYear={model.PYear} where  Employees.Active = 1  and Employees.email !='' ";
                    var emailLst = SendEmailPayslip(model, SendPayLSipQuery);
                    // A second pass runs without the email condition. Because it excludes
                    // employees already marked sent, anyone the first pass sent is skipped, and
                    // the rest get another upsert and send attempt.
                    var SendPayLSip = "SELECT EmployeeType,EmployeeCode, CurrencyCode, EMail, BirthDate,Name,Arabic_Name from [dbo].[Employees] where Active = 1 and [EmployeeCode] not in (select EmployeeCode from dbo.[EmailPaySlipDetail] where EmailPaySlipCode = @emailPaySlipCode and IsSent = 1)";
                    var empLstt = SendEmailPayslip(model, SendPayLSip);

                }
            
            }

        }
        #region SendToGroup
        /// <summary>
        /// Loads the candidates for one group, keeps only those in empCodes and the eligibility
        /// list, and writes each one's detail row with the group email. The filtered list is
        /// returned so the caller can skip groups with no members.
        /// </summary>
        private List<EmployeeModel> SendEmailPayslipGroup(EmailPaySlipModel model, List<int> empCodes, string groupEmail)
        {
            var lstEmpPaySlips = dbContext.EmployeesExtend
                                          .Where(p => p.HeHasNoRightToReceiveTheSalaryReceipt.Value == false)
                                          .Select(s => s.EmployeeExtendCode)
                                          .ToList();
            // On resend, employees already marked sent in this batch are left out; otherwise every
            // active employee is a candidate.
            var query = model.Resend ? "SELECT EmployeeCode, CurrencyCode, EMail, BirthDate,Name,Arabic_Name from [dbo].[Employees] where Active = 1  and [EmployeeCode] not in (select EmployeeCode from dbo.[EmailPaySlipDetail] where EmailPaySlipCode = @emailPaySlipCode and IsSent = 1)"
                                        : "SELECT EmployeeCode, CurrencyCode, EMail, BirthDate,Name,Arabic_Name from [dbo].[Employees] where Active = 1  ";

            using (IDbConnection connection = new SqlConnection(ConnectionString))
            {
                // All active employees are loaded, and the group and eligibility filters are then
                // applied in memory.
                List<EmployeeModel> conectionEmployeeList = connection.Query<EmployeeModel>(query, new { emailPaySlipCode = model.EmailPaySlipCode }).ToList();
                conectionEmployeeList = conectionEmployeeList.Where(p => empCodes.Contains(p.EmployeeCode)).ToList();
                conectionEmployeeList = conectionEmployeeList.Where(p => lstEmpPaySlips.Contains(p.EmployeeCode)).ToList();
                foreach (var employee in conectionEmployeeList)
                {
                    try
                    {
                        var foundCount = connection.Query<int>("SELECT Count(EmailPaySlipDetailCode) from [dbo].[EmailPaySlipDetail] where EmailPaySlipCode = @emailPaySlipCode and EmployeeCode = @employeeCode", new { emailPaySlipCode = model.EmailPaySlipCode, employeeCode = employee.EmployeeCode }).FirstOrDefault();
                        var sqlObj = foundCount == 0 ? new { query = "insert into [dbo].[EmailPaySlipDetail] (EmailPaySlipCode,EmployeeCode,EMail,IsSent) values(@emailPaySlipCode, @employeeCode, @email, 0)" } : new { query = "update [dbo].[EmailPaySlipDetail] set EMail=@email,IsSent=0,SentDate=NULL where EmployeeCode = @employeeCode and EmailPaySlipCode = @emailPaySlipCode" };
                        // The detail row records the group address, not the employee's own email.
                        connection.Execute(sqlObj.query, new { emailPaySlipCode = model.EmailPaySlipCode, employeeCode = employee.EmployeeCode, email = groupEmail });
                    }
                    catch (Exception e)
                    {
                        // A failed row is logged and the loop continues with the next employee.
                        // The log is a daily file named Error plus yyyy-MM-dd plus .txt in the
                        // image folder. It is created on first use and appended after that. Each
                        // entry is the exception text followed by the local time.
                        string errorLogFile = ConfigurationManager.AppSettings["imagePhysicalPath"].ToString();
                        string ErrorFilePath = "Error" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
                        if (!File.Exists(errorLogFile + ErrorFilePath))
                        {
                            StreamWriter objstreamWriter2 = File.CreateText(errorLogFile + ErrorFilePath);

                            objstreamWriter2.Write("\r\n" + e?.ToString() + DateTime.Now.ToString() + "\r\n");

                            objstreamWriter2.Close();
                        }
                        else
                        {
                            StreamWriter objstreamWriter2 = new StreamWriter(errorLogFile + ErrorFilePath, true);

                            objstreamWriter2.Write("\r\n" + e?.ToString() + DateTime.Now.ToString() + "\r\n");

                            objstreamWriter2.Close();
                        }
                    }
                }

                return conectionEmployeeList;
            }

        }
        /// <summary>
        /// Sends one email to the group address carrying one PDF per member, then writes an outcome
        /// to every member's detail row. A member whose slip threw while being built is recorded as
        /// failed even when the mail went out.
        /// </summary>
        private void SendNotificationGroup(List<EmployeeModel> lstEmployees, EmailPaySlipModel model, EmailEmployeesGroupModel employeesGroup)
        {

            // Single throws unless exactly one template type has this code. AsNoTracking keeps the
            // password decrypted below out of the context's change tracking.
            var emailTemplateType = dbContext.EmailTemplateTypes
                        .Include(p => p.EmailTemplates)
                        .Include(p => p.EmailRecieverDetails)
                        .Where(p => p.EmailTemplateTypeCode == (int)EmailTepmlateEnum.HaveRecieivedHisSalaryReceipt).AsNoTracking().Single();
            // First throws when the type has no template; only the first template's subject and
            // body are used.
            EmailTemplate emailTemplate = emailTemplateType.EmailTemplates.First();
            if (emailTemplateType.HaveUserAccount == true)
            {
                // The stored password is decrypted only when the template type has a user account;
                // otherwise it is passed on as stored.
                emailTemplateType.SenderPassword = EncryptAndDecrypt.Decrypt(emailTemplateType.SenderPassword);
            }
            string companyName;
            using (IDbConnection connection = new SqlConnection(ConnectionString))
            {
                // The first CompanyName row is shown in the report's Company formula.
                companyName = connection.Query<string>("Select CompanyName from [dbo].[Company]", new { languageId = LanguageId == Languages.Arabic ? 1 : 2 }).FirstOrDefault();
            }
            List<MailAddress> toAddresses = new List<MailAddress>();
            List<MailAddress> BccAddresses = new List<MailAddress>();
            List<MailAddress> CcAddresses = new List<MailAddress>();
            // The only recipient is the group address, displayed with the group's Arabic name; Cc
            // and Bcc stay empty.
            toAddresses.Add(new MailAddress(employeesGroup.EMail, employeesGroup.GroupArabic_Name));
            List<Attachment> attachments = new List<Attachment>();
            List<int> failedEmployees = new List<int>();
            foreach (var employee in lstEmployees)
            {
                try
                {
                    int locationCode;
                    using (IDbConnection connection = new SqlConnection(ConnectionString))
                    {
                        // Each employee's location picks the logo embedded in that employee's
                        // report. A missing employee row gives 0.
                        locationCode = connection.Query<int>("SELECT LocationCode  from Employees where  EmployeeCode=@employeeCode", new { employeeCode = employee.EmployeeCode }).FirstOrDefault();
                    }
                    DataTable dt = GetLogo(locationCode);
                    // A failure for one employee is recorded for that employee, so the other slips
                    // are still attached. A null attachment, meaning no ResultNet row, is skipped.
                    Attachment attachment = GetSalarySlip(employee, dt, model, companyName);
                    if (attachment != null)
                    {
                        attachments.Add(attachment);
                    }
                }
                catch (Exception)
                {
                    // Employees whose slip threw are collected so they can be marked failed after
                    // the send.
                    failedEmployees.Add(employee.EmployeeCode);
                }
            }
            string errormsg = string.Empty;
            bool issent = false;
            // Mail is sent only with at least one attachment. With none, the reason records that
            // attachments could not be built.
            if (attachments.Count > 0)
            {
                PaySlipFields fields = new PaySlipFields();
                // Rendered as year, space, hyphen, space, period, with no zero padding on the
                // period. The template is filled with the group's names and an empty employee
                // code.
                fields.SalaryDueMonth = $"{model.PYear} - {model.Period}";
                fields.EmployeeName = employeesGroup.GroupName;
                fields.EmployeeArabicName = employeesGroup.GroupArabic_Name;
                fields.EmployeeCode = string.Empty;
                var emailRazor = RazorParse(emailTemplate.Body, fields);
                issent = ExtentionMethods.SendMailWithEmbeddedImages(toAddresses, BccAddresses, CcAddresses, attachments, emailTemplate.Subject, emailRazor, ImagePath, emailTemplateType.SenderUserName, emailTemplateType.SenderFrom, emailTemplateType.SenderPassword, emailTemplateType.SenderName, emailTemplateType.SenderPort.ToString(), emailTemplateType.SenderHostName, ref errormsg, emailTemplateType.EnableSsl);
            }
            else
            {
                errormsg = "Exception In Get Attachments";
            }
            var status = true;
            if (!issent)
            {
                // A send that failed without a message from the mailer gets a generic reason.
                errormsg = string.IsNullOrEmpty(errormsg) ? "There are error in send mail......" : errormsg;
                status = false;
            }
            // Every employee in the group records the group address and the same outcome, except
            // those whose slip failed to build, which record a failure.
            foreach (var employee in lstEmployees)
            {
                // The detail row's EMail column is overwritten with the group address when the
                // outcome is stored.
                employee.EMail = employeesGroup.EMail;
                var failed = failedEmployees.Contains(employee.EmployeeCode);
                UpdateEmailPaySlipDetail(employee, model.EmailPaySlipCode.GetValueOrDefault(), status && !failed, failed ? "Exception In Get Attachments" : errormsg);

            }
        }
        #endregion

        #region NotSendToGroup
        private List<EmployeeModel> SendEmailPayslip(EmailPaySlipModel model, string query)
        {
            var lstEmpPaySlips = dbContext.EmployeesExtend
                                          .Where(p => p.HeHasNoRightToReceiveTheSalaryReceipt.Value == false)
                                          .Select(s => s.EmployeeExtendCode)
                                          .ToList();
            using (IDbConnection connection = new SqlConnection(ConnectionString))
            {
                List<EmployeeModel> conectionEmployeeList = connection.Query<EmployeeModel>(query, new { emailPaySlipCode = model.EmailPaySlipCode }).ToList();
                conectionEmployeeList = conectionEmployeeList.Where(p => lstEmpPaySlips.Contains(p.EmployeeCode)).ToList();

                if (model.EmployeeType == 1)
                {
                    conectionEmployeeList = conectionEmployeeList.Where(p => p.EmployeeType == 1).ToList();
                }
                else if (model.EmployeeType == 0)
                {
                    conectionEmployeeList = conectionEmployeeList.Where(p => p.EmployeeType == 0).ToList();
                }

                foreach (var employee in conectionEmployeeList)
                {
                    try
                    {
                        var foundCount = connection.Query<int>("SELECT Count(EmailPaySlipDetailCode) from [dbo].[EmailPaySlipDetail] where EmailPaySlipCode = @emailPaySlipCode and EmployeeCode = @employeeCode", new { emailPaySlipCode = model.EmailPaySlipCode, employeeCode = employee.EmployeeCode }).FirstOrDefault();
                        var sqlObj = foundCount == 0 ? new { query = "insert into [dbo].[EmailPaySlipDetail] (EmailPaySlipCode,EmployeeCode,EMail,IsSent) values(@emailPaySlipCode, @employeeCode, @email, 0)" } : new { query = "update [dbo].[EmailPaySlipDetail] set EMail=@email,IsSent=0,SentDate=NULL where EmployeeCode = @employeeCode and EmailPaySlipCode = @emailPaySlipCode" };
                        connection.Execute(sqlObj.query, new { emailPaySlipCode = model.EmailPaySlipCode, employeeCode = employee.EmployeeCode, email = employee.EMail });

                    }
                    catch (Exception e)
                    {
                        // Same daily error-file logging as the group path: the failing employee is
                        // skipped and the loop continues.
                        string errorLogFile = ConfigurationManager.AppSettings["imagePhysicalPath"].ToString();
                        string ErrorFilePath = "Error" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
                        if (!File.Exists(errorLogFile + ErrorFilePath))
                        {
                            StreamWriter objstreamWriter2 = File.CreateText(errorLogFile + ErrorFilePath);

                            objstreamWriter2.Write("\r\n" + e?.ToString() + DateTime.Now.ToString() + "\r\n");

                            objstreamWriter2.Close();
                        }
                        else
                        {
                            StreamWriter objstreamWriter2 = new StreamWriter(errorLogFile + ErrorFilePath, true);

                            objstreamWriter2.Write("\r\n" + e?.ToString() + DateTime.Now.ToString() + "\r\n");

                            objstreamWriter2.Close();
                        }
                    }
                }

                // Notification runs only after every upsert has been attempted, so each sent
                // employee already has a detail row to update.
                SendNotification(conectionEmployeeList, model);
                return conectionEmployeeList;
            }
         
        }
        /// <summary>
        /// Chooses the delivery channel from the template type. The first To receiver decides the
        /// grouping: for any receiver type other than the two manager types, with SMS off,
        /// SendEmialByGroup sends one grouped email per receiver and returns. Manager types, and
        /// SMS templates, continue below. There the template sends SMS text for each employee with
        /// a mobile, or one email per employee otherwise.
        /// </summary>
        private void SendNotification(List<EmployeeModel> lstEmployees, EmailPaySlipModel model)
        {

            var emailTemplateType = dbContext.EmailTemplateTypes
                        .Include(p => p.EmailTemplates)
                        .Include(p => p.EmailRecieverDetails)
                        .Where(p => p.EmailTemplateTypeCode == (int)EmailTepmlateEnum.HaveRecieivedHisSalaryReceipt).AsNoTracking().Single();
            EmailTemplate emailTemplate = emailTemplateType.EmailTemplates.First();
            if (emailTemplateType.HaveUserAccount == true)
            {
                emailTemplateType.SenderPassword = EncryptAndDecrypt.Decrypt(emailTemplateType.SenderPassword);
            }
            string companyName;
            using (IDbConnection connection = new SqlConnection(ConnectionString))
            {
                companyName = connection.Query<string>("Select CompanyName from [dbo].[Company]", new { languageId = LanguageId == Languages.Arabic ? 1 : 2 }).FirstOrDefault();
            }
            // Needs at least one To receiver; with none, FirstOrDefault yields null and reading
            // UserTypeCode throws.
            var userTypeCode = emailTemplateType.EmailRecieverDetails.FirstOrDefault(w => w.RecieverType == (byte)EmailReceiverDetailType.To).UserTypeCode;
            switch (userTypeCode)
            {
                case (byte)EmailRecieverType.EmployeeManager:
                case (byte)EmailRecieverType.EmployeeHariririManager:
                    break;
                default:
                    if (emailTemplateType.IsSendViaSMS == false)
                    {
                        SendEmialByGroup(lstEmployees, model, emailTemplateType, emailTemplate, companyName, userTypeCode);
                        return;
                    }
                    break;
            }
            if (emailTemplateType.IsSendViaSMS)
            {
                // Employees without a mobile number are skipped and their detail rows stay unsent.
                foreach (var employee in lstEmployees.Where(p => !string.IsNullOrEmpty(p.Mobile)))
                {
                    try
                    {
                        var sb = new StringBuilder();
                        // The first SMS line holds the template type's Arabic name with year and
                        // period.
                        sb.AppendLine($"{emailTemplateType.Arabic_Name} {model.PYear}-{model.Period}");
                        sb = GetSalarySlip(employee, model, sb);
                        SendSMS(sb, employee, model.EmailPaySlipCode.GetValueOrDefault());

                    }
                    catch (Exception e)
                    {
                        // SMS failures are logged to the same daily file, but this path writes the
                        // inner exception's text.
                        string errorLogFile = ConfigurationManager.AppSettings["imagePhysicalPath"].ToString();
                        string ErrorFilePath = "Error" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";

                        if (!File.Exists(errorLogFile + ErrorFilePath))
                        {
                            StreamWriter objstreamWriter2 = File.CreateText(errorLogFile + ErrorFilePath);

                            objstreamWriter2.Write("\r\n" + e.InnerException?.ToString() + DateTime.Now.ToString() + "\r\n");

                            objstreamWriter2.Close();
                        }
                        else
                        {
                            StreamWriter objstreamWriter = new StreamWriter(errorLogFile + ErrorFilePath, true);
                            objstreamWriter.Write("\r\n" + e.InnerException?.ToString() + DateTime.Now.ToString() + "\r\n");
                            objstreamWriter.Close();
                        }
                    }
                }
            }
            else
            {                
                // One email per employee, each with its own receivers and its own PDF.
                foreach (var emp in lstEmployees)
                {
                    try
                    {
                        List<MailAddress> toAddresses = new List<MailAddress>();
                        List<MailAddress> CcAddresses = new List<MailAddress>();
                        List<MailAddress> BccAddresses = new List<MailAddress>();
                        FillAddressesList(toAddresses, emailTemplateType, emp.EmployeeCode, BccAddresses, CcAddresses);
                        // When no To receiver resolves for this employee, nothing is sent and the
                        // detail row stays unsent from the upsert.
                        if (toAddresses.Count > 0)
                        {
                            var fields = new PaySlipFields();
                            fields.SalaryDueMonth = $"{model.PYear} - {model.Period}";
                            fields.EmployeeName = emp.Name;
                            fields.EmployeeArabicName = emp.Arabic_Name;
                            fields.EmployeeCode = emp.EmployeeCode.ToString();
                            var mailBody = RazorParse(emailTemplate.Body, fields);
                            var attachments = new List<Attachment>();
                            int locationCode;
                            using (IDbConnection connection = new SqlConnection(ConnectionString))
                            {
                                locationCode = connection.Query<int>("SELECT LocationCode  from Employees where  EmployeeCode=@employeeCode", new { employeeCode = emp.EmployeeCode }).FirstOrDefault();
                            }
                            var dt = GetLogo(locationCode);
                            Attachment attachment = GetSalarySlip(emp, dt, model, companyName);
                            if (attachment != null)
                            {
                                attachments.Add(attachment);
                            }
                            // Every list entry with this employee's code is passed on, so the
                            // outcome is written to that employee's detail row.
                            var employeeLst = lstEmployees.Where(x => x.EmployeeCode == emp.EmployeeCode).ToList();
                            SendMailWithEmbeddedImagesAsync(toAddresses, BccAddresses, CcAddresses, attachments, emailTemplate.Subject, mailBody, emailTemplateType.SenderUserName, emailTemplateType.SenderFrom, emailTemplateType.SenderPassword, emailTemplateType.SenderName, emailTemplateType.SenderPort.ToString(), emailTemplateType.SenderHostName, employeeLst, model.EmailPaySlipCode.GetValueOrDefault(), emailTemplateType.EnableSsl);
                        }
                    }
                    catch (Exception)
                    {
                    }

                }
            }           
        }

        /// <summary>
        /// Sends one email per distinct receiver. The receiver of the first employee is resolved,
        /// and every employee sharing that receiver gets a PDF attached to the same mail. Employees
        /// with another receiver are passed to a recursive call. For example, employees A, B and C
        /// with receivers M1, M2 and M1 give one mail to M1 with A and C, then a recursive call
        /// with B that mails M2. The first employee always matches its own receiver, so each call
        /// removes at least one employee.
        /// </summary>
        private void SendEmialByGroup(List<EmployeeModel> lstEmployees, EmailPaySlipModel model, EmailTemplateType emailTemplateType, EmailTemplate emailTemplate, string companyName, int userTypeCode)
        {
            // Receivers are resolved per user type and employee code through the common
            // repository.
            CommonRepository commonRepository = new CommonRepository(ConnectionString, LanguageId);
            // An empty lstEmployees sends nothing. GeEmployeeReciever must return non-null for
            // every employee, or the comparison below throws.
            if (lstEmployees.Count == 0)
            {
                return;
            }
            EmployeeModel emp = commonRepository.GeEmployeeReciever(userTypeCode, lstEmployees.First().EmployeeCode);
            List<MailAddress> toAddresses = new List<MailAddress>();
            List<MailAddress> CcAddresses = new List<MailAddress>();
            List<MailAddress> BccAddresses = new List<MailAddress>();
            // Addresses are resolved from the first employee only and shared by every employee
            // attached to this mail.
            FillAddressesList(toAddresses, emailTemplateType, lstEmployees.First().EmployeeCode, BccAddresses, CcAddresses);
            List<Attachment> attachments = new List<Attachment>();
            List<int> employeeGroupNotSend = new List<int>();
            List<int> employeeLstSend = new List<int>();
            foreach (var employee in lstEmployees)
            {               
                int locationCode;
                using (IDbConnection connection = new SqlConnection(ConnectionString))
                {
                    locationCode = connection.Query<int>("SELECT LocationCode  from Employees where  EmployeeCode=@employeeCode", new { employeeCode = employee.EmployeeCode }).FirstOrDefault();
                }
                var dt = GetLogo(locationCode);
                // An employee with the same receiver gets attached. Any other employee is deferred
                // to the next recursive call.
                if (commonRepository.GeEmployeeReciever(userTypeCode, employee.EmployeeCode).EmployeeCode == emp.EmployeeCode)
                {
                    var attachment = GetSalarySlip(employee, dt, model, companyName);
                    if (attachment != null)
                    {
                        attachments.Add(attachment);
                        // Only employees whose PDF was built are counted as sent. One with no
                        // ResultNet row is in neither list, so its detail row is left unsent.
                        employeeLstSend.Add(employee.EmployeeCode);
                    }
                }
                else
                {
                    employeeGroupNotSend.Add(employee.EmployeeCode);
                }
            }
            // Without a To address no mail is sent for this receiver, but the deferred employees
            // are still handled below.
            if (toAddresses.Count > 0)
            {
                var fields = new PaySlipFields();
                fields.SalaryDueMonth = $"{model.PYear} - {model.Period}";
                // The template is filled with the receiver's name and code, not an individual
                // employee's.
                fields.EmployeeName = emp.Name;
                fields.EmployeeArabicName = emp.Arabic_Name;
                fields.EmployeeCode = emp.EmployeeCode.ToString();
                var mailBody = RazorParse(emailTemplate.Body, fields);
                var employeeLst = lstEmployees.Where(x => employeeLstSend.Contains(x.EmployeeCode)).ToList();
                SendMailWithEmbeddedImagesAsync(toAddresses, BccAddresses, CcAddresses, attachments, emailTemplate.Subject, mailBody, emailTemplateType.SenderUserName, emailTemplateType.SenderFrom, emailTemplateType.SenderPassword, emailTemplateType.SenderName, emailTemplateType.SenderPort.ToString(), emailTemplateType.SenderHostName, employeeLst, model.EmailPaySlipCode.GetValueOrDefault(), emailTemplateType.EnableSsl);
            }
            // The deferred employees form the list for the next call, which picks the next
            // receiver from them.
            if (employeeGroupNotSend.Count > 0) {
                lstEmployees =lstEmployees.Where(x => employeeGroupNotSend.Contains(x.EmployeeCode)).ToList();
                SendEmialByGroup(lstEmployees, model, emailTemplateType, emailTemplate, companyName, userTypeCode);
            }
        }
        /// <summary>
        /// Records the SMS text on the detail row through UpdateEmailPaySlipDetail. A non-empty
        /// body makes that method store FullMobile in the EMail column.
        /// </summary>
        private void SendSMS(StringBuilder smsBody, EmployeeModel employee, int emailPaySlipCode)
        {
            var issent = true;
            string extendMsg = string.Empty;
            if (!issent)
            {
                extendMsg = string.IsNullOrEmpty(extendMsg) ? "There are error in send SMS ......" : extendMsg;
            }
            UpdateEmailPaySlipDetail(employee, emailPaySlipCode, issent, extendMsg, smsBody.ToString());
        }
        /// <summary>
        /// Appends the SMS pay-slip lines to smsBody. The table is Results followed by the year and
        /// the two-digit period, such as a suffix of 03 for period 3. Hidden bands are excluded by
        /// the join. Positive lines are listed under the first heading with their sum. Negative
        /// lines are listed under the second heading as positive numbers with their sum. The net is
        /// the absolute total. For example, lines of 500, 100 and -150 give 600, then 150, then a
        /// net of 450. A total of -50 is shown as 50.
        /// </summary>
        private StringBuilder GetSalarySlip(EmployeeModel employee, EmailPaySlipModel model, StringBuilder smsBody)
        {
            using (IDbConnection connection = new SqlConnection(ConnectionString))
            {
                var paySlip = connection.Query<PaySlipSmsModel>($"SELECT R.BandCode, b.Name, b.Arabic_Name, R.PYear, R.Period, R.LineValue, R.EmployeeCode FROM [dbo].[Results{model.PYear}{model.Period:00}] R INNER JOIN basis b ON R.BandCode=B.BandCode AND B.Hide=0 where EmployeeCode={employee.EmployeeCode}").ToList();
                smsBody.AppendLine($"الاستحقاقات:");
                paySlip.Where(x => x.LineValue > 0).ToList().ForEach(x => { smsBody.AppendLine($"{x.Arabic_Name}:{x.LineValue}"); });
                smsBody.AppendLine($"اجمالي الاستحقاقات:{paySlip.Where(x => x.LineValue > 0).Sum(x => x.LineValue)}");
                smsBody.AppendLine($"الاستقطاعات:");
                paySlip.Where(x => x.LineValue < 0).ToList().ForEach(x => { smsBody.AppendLine($"{x.Arabic_Name}:{x.LineValue * -1}"); });
                smsBody.AppendLine($"اجمالي الاستقطاعات:{paySlip.Where(x => x.LineValue < 0).Sum(x => x.LineValue) * -1}");
                double totalDue = paySlip.Sum(x => x.LineValue) > 0 ? paySlip.Sum(x => x.LineValue) : paySlip.Sum(x => x.LineValue) * -1;
                smsBody.AppendLine($"صافي الراتب:{totalDue}");
            }
            return smsBody;
        }
        /// <summary>
        /// Builds one employee's pay-slip PDF, or returns null when the employee has no ResultNet
        /// row for the period. Fifteen queries run as one batch. Each result table is renamed by
        /// position, and a logo table is added before the data set is bound to a Crystal Reports
        /// document and exported.
        /// </summary>
        private Attachment GetSalarySlip(EmployeeModel employee, DataTable logo, EmailPaySlipModel model, string companyName)
        {
            StringBuilder querystr = new StringBuilder();
            querystr.Append($"select * from dbo.ResultNet{model.PYear} as ResultNet where EmployeeCode = {employee.EmployeeCode} and Period= {model.Period} ;");
            using (DataSet dsCheck = new DataSet())
            {
                SqlDataAdapter DataAdapterCheck = new SqlDataAdapter(querystr.ToString(), ConnectionString);
                DataAdapterCheck.Fill(dsCheck);
                // An employee with no net result for this period gets no attachment, and each
                // caller checks for null.
                if (dsCheck.Tables[0].Rows.Count > 0)
                {
                    StringBuilder query = new StringBuilder();
                    // This query and the ones after it fill the tables by position, so their order
                    // must match the renaming below.
                    query.Append($"select * from dbo.ResultNet{model.PYear} as ResultNet where EmployeeCode = {employee.EmployeeCode};");
                    query.Append("select * from dbo.Currencies;");
                    query.Append("select * from dbo.Banks;");
                    query.Append($"select * from dbo.Results{model.PYear}{model.Period.ToString("00")} as Results where EmployeeCode = {employee.EmployeeCode} and CalculateNumber = {model.CalculateNumber};");
                    query.Append("select * from dbo.Basis;");
                    query.Append("select * from dbo.Basis as Basis_1;");
                    query.Append("select * from dbo.Periods;");
                    query.Append($"select * from dbo.SaveVacations where EmployeeCode = {employee.EmployeeCode};");
                    query.Append($"select * from dbo.TimeSheet where EmployeeCode = {employee.EmployeeCode};");
                    query.Append($"select * from dbo.SaveAirTicket where EmployeeCode = {employee.EmployeeCode} and PYear = {model.PYear} and Period = {model.Period.ToString("00")};");
                    query.Append($"select * from dbo.SaveIndemnity where EmployeeCode = {employee.EmployeeCode} and PYear = {model.PYear} and Period = {model.Period.ToString("00")};");
                    query.Append($"select * from dbo.ResultNetFinalPaymentAll where EmployeeCode = {employee.EmployeeCode} and PYear = {model.PYear} and Period = {model.Period.ToString("00")} ;");
                    query.Append($"select [CostCenter],[BandCode],[AccountCode] from dbo.CostCenterAndAccountDistribution ;");
                    query.Append($"select * from dbo.ResultNetExtension where EmployeeCode = {employee.EmployeeCode};");
                    query.Append($"select * from dbo.Employees where EmployeeCode = {employee.EmployeeCode};");
                    using (DataSet ds = new DataSet())
                    {
                        SqlDataAdapter DataAdapter = new SqlDataAdapter(query.ToString(), ConnectionString);
                        DataAdapter.Fill(ds);
                        // Names are assigned by result position. Inserting or removing a query
                        // above shifts every later name, and the report would bind to the wrong
                        // data.
                        ds.Tables[0].TableName = "ResultNet";
                        ds.Tables[1].TableName = "Currencies";
                        ds.Tables[2].TableName = "Banks";
                        ds.Tables[3].TableName = "Results";
                        ds.Tables[4].TableName = "Basis";
                        ds.Tables[5].TableName = "Basis_1";
                        ds.Tables[6].TableName = "Periods";
                        ds.Tables[7].TableName = "SaveVacations";
                        ds.Tables[8].TableName = "TimeSheet";
                        ds.Tables[9].TableName = "SaveAirTicket";
                        ds.Tables[10].TableName = "SaveIndemnity";
                        ds.Tables[11].TableName = "ResultNetFinalPaymentAll";
                        ds.Tables[12].TableName = "CostCenterAndAccountDistribution";
                        ds.Tables[13].TableName = "ResultNetExtension";
                        ds.Tables[14].TableName = "Employees";
                        // A copy is added, so the caller's logo table does not become part of this
                        // DataSet.
                        ds.Tables.Add(logo.Copy());
                        // Employees with CurrencyCode 0 use one report layout file, and every
                        // other currency code uses the other.
                        var reportFileName = employee.CurrencyCode == 0 ? "201.rpt" : "450.rpt";
                        var imageFilename = ConfigurationManager.AppSettings["imagePhysicalPath"].ToString() + ConfigurationManager.AppSettings["Database"] + ".png";                       
                        using (CrystalDecisions.CrystalReports.Engine.ReportDocument rd = new CrystalDecisions.CrystalReports.Engine.ReportDocument())
                        {
                            // The report folder is ReportPath plus the Database setting plus a
                            // backslash, so each database has its own set of report files.
                            string reportPath =  ReportPath + ConfigurationManager.AppSettings["Database"] + "\\";
                            rd.Load(System.IO.Path.Combine(reportPath,reportFileName));
                            // SubreportNo gives the count, and subreports are named SubreportName1
                            // up to SubreportNameN in configuration. For example, 2 binds
                            // SubreportName1 and SubreportName2. A missing count setting converts
                            // to 0, and no subreport is bound.
                            int SubReportCount = Convert.ToInt32(ConfigurationManager.AppSettings["SubreportNo"]);
                            for (int i = 1; i < SubReportCount + 1; i++)
                            {
                                string SubreportName = ConfigurationManager.AppSettings["SubreportName" + i.ToString()].ToString();
                                rd.Subreports[SubreportName].SetDataSource(ds);
                            }
                            rd.SetDataSource(ds);
                            // Crystal formula text is a string literal, so the company name is
                            // wrapped in single quotes.
                            rd.DataDefinition.FormulaFields["Company"].Text = "'" + companyName + "'";
                            Stream stream = rd.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
                            // The stream is rewound so the attachment reads the PDF from its first
                            // byte.
                            stream.Seek(0, SeekOrigin.Begin);
                            rd.Close();
                            rd.Dispose();
                            // File name is employee code, hyphen, name, hyphen, year, then the
                            // two-digit period. For example, employee 17 named Sam in period 3
                            // gives 17-Sam-, the year, then 03.pdf.
                            var fileName = $"{employee.EmployeeCode}{"-" + employee.Name + "-"}{model.PYear}{model.Period.ToString("00")}.pdf";
                            if (model.PasswordProtection)
                            {
                                // The PDF password is the birth year's digits followed by the
                                // employee code. BirthDate must have a value here, or Value
                                // throws.
                                var reportUserPassword = $"{employee.BirthDate.Value.Year}{employee.EmployeeCode}";
                                // ProtectPDF returns the protected bytes, which are wrapped in a
                                // new MemoryStream for the attachment.
                                return new Attachment(new MemoryStream(stream.ProtectPDF(reportUserPassword)), $"{fileName}", "application/pdf");
                            }
                            return new Attachment(stream, $"{fileName}", "application/pdf");
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns a one-row table named Logo with ID 1 and a byte-array Logo column, loaded from
        /// the image folder as the Database setting, an underscore and the location code plus .png.
        /// Any failure, such as a missing file, returns the table as built so far, so the report
        /// may get an empty logo.
        /// </summary>
        private DataTable GetLogo(int locationCode)
        {
            // Create DataTable
            DataTable dtLogo = new DataTable("Logo");
            try
            {
                DataColumn dtCol;
                dtCol = new DataColumn("ID");
                dtLogo.Columns.Add(dtCol);
                //Byte[] Logo column
                dtCol = new DataColumn("Logo");
                dtCol.DataType = System.Type.GetType("System.Byte[]");
                dtCol.AllowDBNull = true;
                dtLogo.Columns.Add(dtCol);
                DataRow rwLogo = dtLogo.Rows.Add();
                rwLogo.SetField<int>("ID", 1);
                string savedName = $"{ConfigurationManager.AppSettings["Database"]}_{locationCode}";
                Image img = Image.FromFile(ImagePath + savedName + ".png");
                Byte[] bytLogo = null;
                MemoryStream ms = new MemoryStream();
                img.Save(ms, ImageFormat.Png);
                bytLogo = ms.GetBuffer();
                rwLogo.SetField<byte[]>("Logo", bytLogo);
                return dtLogo;
            }
            catch (Exception)
            {
                return dtLogo;
            }
        }
        /// <summary>
        /// Fills the three lists in place from the template's receiver rules for one employee. Each
        /// To rule resolves to a person, and rules that resolve to null are skipped. Bcc and Cc
        /// rules add their resolved person and also every address in their comma-separated
        /// SpecifiedEmails, each shown with itself as display name. An address the MailAddress
        /// constructor cannot parse throws out of this method.
        /// </summary>
        private void FillAddressesList(List<MailAddress> toAddresses, EmailTemplateType emailTemplateType, int empCode, List<MailAddress> bccAddresses, List<MailAddress> ccAddresses)
        {
            CommonRepository commonRepository = new CommonRepository(ConnectionString, LanguageId);
            toAddresses.AddRange(emailTemplateType.EmailRecieverDetails
                .Where(w => w.RecieverType == (byte)EmailReceiverDetailType.To)
                .Select(item => commonRepository.GeEmployeeReciever(item.UserTypeCode, empCode))
                .Where(employee => employee != null)
                .Select(employee => new MailAddress(employee.EMail, employee.Arabic_Name))
                );
            foreach (var bccItem in emailTemplateType.EmailRecieverDetails.Where(w => w.RecieverType == (byte)EmailReceiverDetailType.Bcc))
            {
                var employee = commonRepository.GeEmployeeReciever(bccItem.UserTypeCode, empCode);
                if (employee != null)
                {
                    bccAddresses.Add(new MailAddress(employee.EMail, employee.Arabic_Name));
                }
                if (!string.IsNullOrEmpty(bccItem.SpecifiedEmails))
                {
                    string[] bccSpecifiedEmail = bccItem.SpecifiedEmails.Split(',');
                    bccAddresses.AddRange(bccSpecifiedEmail.Select(email => new MailAddress(email, email)));
                }
            }
            foreach (var ccItem in emailTemplateType.EmailRecieverDetails.Where(w => w.RecieverType == (byte)EmailReceiverDetailType.Cc))
            {
                var employee = commonRepository.GeEmployeeReciever(ccItem.UserTypeCode, empCode);
                if (employee != null)
                {
                    ccAddresses.Add(new MailAddress(employee.EMail, employee.Arabic_Name));
                }
                if (!string.IsNullOrEmpty(ccItem.SpecifiedEmails))
                {
                    string[] ccSpecifiedEmail = ccItem.SpecifiedEmails.Split(',');
                    ccAddresses.AddRange(ccSpecifiedEmail.Select(email => new MailAddress(email, email)));
                }
            }
        }
        /// <summary>
        /// Prepends a model directive naming the field object's type, so the stored template body
        /// is compiled against that type's properties.
        /// </summary>
        private string RazorParse(string body, object model)
        {
            return RazorEngine.Razor.Parse("@model " + model.GetType().FullName + Environment.NewLine + body, model);
        }
        /// <summary>
        /// Runs the mail send and then writes the same outcome to every listed employee's detail
        /// row. An empty or null attachment list sends nothing and records a failure with that
        /// reason. A failure without a message from the mailer gets a generic reason.
        /// </summary>
        private void SendMailWithEmbeddedImagesAsync(List<MailAddress> to, List<MailAddress> bcc, List<MailAddress> cc, List<Attachment> attachments, string subject, string mailBody, string userName, string from, string password, string displyName, string portNo, string serverName, List<EmployeeModel> employeeLst, int emailPaySlipCode, bool enableSsl)
        {
            string errormsg = string.Empty;
            bool issent = false;
            if (attachments == null || attachments.Count == 0)
            {
                errormsg = $"cant send paySlip because paySlip attachement empty";
            }
            else
            {
                issent = ExtentionMethods.SendMailWithEmbeddedImages(to, bcc, cc, attachments, subject, mailBody, ImagePath, userName, from, password, displyName, portNo, serverName, ref errormsg, enableSsl);
            }
            if (issent)
            {
                foreach (var emp in employeeLst)
                {
                    UpdateEmailPaySlipDetail(emp, emailPaySlipCode, true, errormsg);
                }
            }
            else
            {
                errormsg = string.IsNullOrEmpty(errormsg) ? "There are error in send mail......" : errormsg;
                foreach (var emp in employeeLst)
                {
                    UpdateEmailPaySlipDetail(emp, emailPaySlipCode, false, errormsg);
                }
            }
        }
        /// <summary>
        /// Updates only an existing detail row for this batch and employee; with no such row the
        /// update changes nothing. SentDate is set to the database server's current time whether or
        /// not the send succeeded. When smsBody is non-empty, the EMail column stores the
        /// employee's FullMobile and MessageBody stores the SMS text.
        /// </summary>
        private void UpdateEmailPaySlipDetail(EmployeeModel employee, int emailPaySlipCode, bool issent, string reasonError, string smsBody = "")
        {
            using (IDbConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Execute("update [dbo].[EmailPaySlipDetail] set EMail=@email,IsSent=@IsSent,SentDate=getdate(),Reason=@reasonError, MessageBody=@messageBody where EmployeeCode = @employeeCode and EmailPaySlipCode = @emailPaySlipCode", new { emailPaySlipCode = emailPaySlipCode, employeeCode = employee.EmployeeCode, email = string.IsNullOrEmpty(smsBody) ? employee.EMail : employee.FullMobile, messageBody = smsBody, isSent = issent, reasonError });
            }
        }
        #endregion

    }
}
