/*
 * Runs two batch reminder jobs. One finds expired user authority grants, renders a notification
 * for each and flags the grant once the notification is stored. The other scans transactions,
 * works out which authorities still owe action, and sends an in-app notification plus an HTML
 * email to those authorities' users. A transaction reminder is skipped when one of the same type
 * was recorded for the same users too recently. Repositories are built per call from the base
 * connection string and language. Email bodies come from templates rendered by Razor, and mail
 * goes out on a background thread that reads its SMTP settings from config parameters.
 */
using BLL.Base;
using BLL.Common;
using DAL.AdminComm;
using Models.AdminComm;
using Models.Base;
using Models.Base.Resources;
using Models.Common;
using RazorEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Threading;

namespace BLL.AdminComm
{
    /// <summary>
    /// Holds the time zone used for "now" and the domain prefix for notification links. It also
    /// keeps one EF context, which is used only by the reminder throttle query; every other data
    /// access goes through short-lived repositories.
    /// </summary>
    public class TransactionNotification : BaseRepository
    {

        private bool _disposed;
        /// <summary>
        /// Owned by this instance, created in the constructor and released by Dispose(true).
        /// </summary>
        private readonly AdminCommEntities _dbContext;

        private readonly TimeZoneInfo _timeZoneInfo;

        /// <summary>
        /// Concatenated directly in front of the link paths, with no separator added, so it must
        /// already end with the path separator the links need.
        /// </summary>
        private readonly string _domainName;

        public TransactionNotification(string connectionString, Languages language, TimeZoneInfo timeZoneInfo, string domainName)
              : base(connectionString, language)
        {
            _dbContext = new AdminCommEntities(connectionString);
            _timeZoneInfo = timeZoneInfo;
            _domainName = domainName;
        }

        /// <summary>
        /// Releases the EF context only when disposing is true and only on the first call.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _dbContext.Dispose();
                }
            }
            // Set even when disposing is false, so a later Dispose(true) will not release the
            // context.
            _disposed = true;
        }

        /// <summary>
        /// ارسال اعلان به کاربران در خصوص آگاهی انقضاءسطح دسترسی 
        /// </summary>
        public void SendNotificationUserAuthorites()
        {
            SecurityUserAuthorityRepository securityUserAuthorityRepository = new SecurityUserAuthorityRepository(ConnectionString, LanguageId);
            // Each returned grant gets its own notification; a grant stays unflagged, and is
            // returned again on a later run, until its notification is stored.
            List<SecurityUserAuthorityModel> lstUserAuthority = securityUserAuthorityRepository.GetUserAuthorityExpired();

            AuthorityRepository sysAccessPermissionRepository = new AuthorityRepository(ConnectionString, LanguageId);

            var locationManager = new LocationRepository(ConnectionString, LanguageId);
            var mainLocation = locationManager.GetMainLocation();

            // Resolves the management-kind authority at the main location; its users are the
            // audience for every expired-grant notice in this run.
            int primaryCenterCode = sysAccessPermissionRepository.GetAuthorityByLocationAndKind(mainLocation, (int)Command.AceessPermissionKinds.Management);

            List<int> authoritiesIds = new List<int>();
            authoritiesIds.Add(primaryCenterCode);
            // Loaded once, outside the loop, so all grants go to the same recipient list.
            List<SecurityUserModel> users = GetNotifiedUsers(authoritiesIds);

            EmailTemplateCodes notificationType = EmailTemplateCodes.NotifUserAuthority;

            foreach (SecurityUserAuthorityModel item in lstUserAuthority)
            {
                EmailTemplateModel emailTemplate = GetEmailTemplateUserAuthority(item, notificationType);


                // A null grant code becomes 0 in the notification's entity code. If no users were
                // found, the send reports success, so the grant is still flagged as sent.
                if (SendNotifUserAuthorityToAcUsers(item.SecurityUserAuthorityCode.GetValueOrDefault(), emailTemplate, notificationType, users))
                {

                    item.NotificationSent = true;
                    securityUserAuthorityRepository.EditNotificationSent(item);
                }
            }
        }

        /// <summary>
        /// ایجاد موضوع و متن ایمیل
        /// </summary>
        /// <param name="model"></param>
        /// <param name="emailTemplateCode"></param>
        /// <returns></returns>
        private EmailTemplateModel GetEmailTemplateUserAuthority(SecurityUserAuthorityModel model, EmailTemplateCodes emailTemplateCode)
        {

            // Loads the grant's user and authority separately so both the default and Arabic names
            // can be placed in the template.
            SecurityUserModel user = new SecurityUserRepository(ConnectionString, LanguageId).GetById(model.SecurityUserCode);
            AuthorityRepository sysAccessPermissionRepository = new AuthorityRepository(ConnectionString, LanguageId);
            AuthorityModel accessPermission = sysAccessPermissionRepository.GetById(model.AuthorityCode);

            EmailTemplateRepository emailTemplateManager = new EmailTemplateRepository(ConnectionString, LanguageId);
            // Fetches a fresh template per call, which lets the Body be overwritten with the
            // rendered text without affecting other grants.
            EmailTemplateModel emailTemplate = emailTemplateManager.GetEmailTemplate((int)emailTemplateCode, null, null);

            SecurityUserAuthorityFields fields = new SecurityUserAuthorityFields();
            fields.SecurityUserName = user.Name;
            fields.SecurityUserNameAr = user.Arabic_Name;
            fields.AuthorityName = accessPermission.Name;
            fields.AuthorityNameAr = accessPermission.Arabic_Name;
            // A null end date becomes DateTime.MinValue, which renders as 0001-01-01.
            fields.EndDate = model.EndDate.GetValueOrDefault().ToString("yyyy-MM-dd");
            // Only the body is rendered through Razor; the subject is used exactly as stored.
            emailTemplate.Body = RazorParse(emailTemplate.Body, fields);
            return emailTemplate;
        }

        /// <summary>
        /// ارسال اعلان به کاربران مرکز عالی مدیریت در خصوص اتمام دوره دسترسی کاربران به وظایف
        /// </summary>
        /// <param name="securityUserAuthorityCode"></param>
        /// <param name="emailTemplate"></param>
        /// <param name="notificationType"></param>
        /// <param name="users"></param>
        /// <returns></returns>
        private bool SendNotifUserAuthorityToAcUsers(int securityUserAuthorityCode, EmailTemplateModel emailTemplate, EmailTemplateCodes notificationType, List<SecurityUserModel> users)
        {
            // An empty audience counts as success, so the caller still flags the grant even though
            // nothing is stored.
            if (users == null || users.Count == 0)
            {
                return true;
            }

            // One notification row is shared by all recipients, with one NotificationUser child
            // per user, each starting unread.
            NotificationModel notification = new NotificationModel
            {
                NotificationTypeCode = (int)notificationType,
                EntityCode = securityUserAuthorityCode,
                Subject = emailTemplate.Subject,
                Body = emailTemplate.Body,
                CreatedBy = 1,
                //به دلیل اینکه این تابع از جاب فراخوانی می شود و به سرور توکن دسترسی ندارد از تاریخ سرور استفاده شده است
                CreationDate = DateTime.Now,
                NotificationUrl = _domainName + "UserAuthorities?SrchSecurityUserAuthorityCode=" + EncryptionManager.Encrypt(securityUserAuthorityCode.ToString())
            };

            foreach (SecurityUserModel user in users)
            {
                notification.NotificationUsers.Add(new NotificationUserModel
                {
                    UserCode = user.SecurityUserCode.GetValueOrDefault(),
                    IsReaded = false
                });
            }

            NotificationRepository notificationManager = new NotificationRepository(ConnectionString, LanguageId);
            notificationManager.Add(notification);

            // Success is judged only by the repository's OperationResult after Add; any value of 0
            // or less means the grant stays unflagged.
            return notificationManager.OperationResult > 0;
        }

        /// <summary>
        /// مانیتورینگ مهلت تعیین شده کار ارسالی برای انجام
        /// </summary>
        public void SendTransactionReminder()
        {
            var configParameterManager = new ConfigParameterRepository(ConnectionString, LanguageId);
            // Convert.ToBoolean accepts only "True" or "False" (case-insensitive), so any other
            // stored value throws and stops the whole run. This flag chooses between notifying
            // only the last export authority and notifying every involved authority.
            bool isPendingOnOneAuthority = Convert.ToBoolean(configParameterManager.GetById("ACPendingOnOneAuthority").ConfigValue);

            TransactionRepository transactionManager = new TransactionRepository(ConnectionString, LanguageId);
            List<TransactionModel> transactions = transactionManager.GetTransactionNotificationMinDetail(null);
            // Current time in the configured zone. It drives the deadline checks and is also
            // stored as the notification creation date, which the throttle later compares against.
            DateTime currentDateTime = TimeZoneInfo.ConvertTime(DateTime.UtcNow, _timeZoneInfo);

            foreach (var transaction in transactions)
            {
                // The latest history is picked by the highest history code, not by change date.
                DateTime latestChangeDate = transaction.TransactionHistories.OrderByDescending(p => p.TransactionHistoryCode).FirstOrDefault().ChangeDate;

                double reminderDuration;
                double hr;
                // Priority-based settings: reminderDuration feeds the deadline check, and the
                // second value is used as the minimum number of minutes between repeated
                // reminders.
                transactionManager.GetTransactionReminderSettings(transaction.PriorityDegree, out reminderDuration, out hr);
                double reminderDurationRepeatMinute = hr;


                // Completing transactions with no authorities get no reminder at all.
                if(transaction.TransactionStatusCode == (byte)DataModel.CodeHelper.TransactionStatusCode.Completing)
                {
                    // اگر تراکنش در حالت تکمیل باشد به طور مجزا یک بار به مراجع اطلاع رسانی می گردد

                    if (transaction.TransactionAuthorities.Any())
                    {
                        if (isPendingOnOneAuthority)
                        {
                            if (transaction.PriorityDegree.CalculationOfReminderDuration == 1)
                            {
                                latestChangeDate = transaction.TransactionHistories.OrderByDescending(p => p.TransactionHistoryCode).FirstOrDefault().ChangeDate;
                            }

                            // In single-authority mode there is one deadline check against the
                            // latest history date, and recipients come from the latest history's
                            // export authority.
                            if (transactionManager.CheckTransactionRemainingTime(transaction, latestChangeDate, currentDateTime, reminderDuration))
                            {

                                List<int> authoritiesIds = GetPendingAuthoritiesList(transaction, null, true);

                                List<SecurityUserModel> users = GetNotifiedUsers(authoritiesIds);

                                SendEmailAndNotification(transaction, currentDateTime, reminderDurationRepeatMinute, users);
                            }
                        }
                        else
                        {

                            // In multi-authority mode each authority is checked against its own
                            // last change date and notified separately.
                            foreach (var transactionAuthority in transaction.TransactionAuthorities)
                            {
                                // The date returned for one authority is written back to
                                // latestChangeDate and passed as the fallback for the next
                                // authority in the loop.
                                latestChangeDate = transactionManager.GetLastChangeDateOfTransactionAuthority(transaction, transactionAuthority.AuthorityCode, latestChangeDate);

                                if (transactionManager.CheckTransactionRemainingTime(transaction, latestChangeDate, currentDateTime, reminderDuration))
                                {
                                    // Passing the authority code narrows the reply analysis to
                                    // that one authority. Since the status here is Completing, the
                                    // NeedReview and Referral shortcuts are not taken.
                                    List<int> authoritiesIds = GetPendingAuthoritiesList(transaction, transactionAuthority.AuthorityCode, false);
                                    List<SecurityUserModel> users = GetNotifiedUsers(authoritiesIds);

                                    SendEmailAndNotification(transaction, currentDateTime, reminderDurationRepeatMinute, users);
                                }
                            }
                        }
                    }

                }
                else
                {
                    // For all other statuses, one deadline check uses the latest history date, and
                    // the config flag decides how recipients are computed.
                    if (transactionManager.CheckTransactionRemainingTime(transaction, latestChangeDate, currentDateTime, reminderDuration))
                    {
                        List<int> authoritiesIds = GetPendingAuthoritiesList(transaction, null, isPendingOnOneAuthority);
                        List<SecurityUserModel> users = GetNotifiedUsers(authoritiesIds);

                        SendEmailAndNotification(transaction, currentDateTime, reminderDurationRepeatMinute, users);
                    }
                }

                
            }
        }

        /// <summary>
        /// تعداد مراجع منتظر دریافت پاسخ از مراجع 
        /// در صورت انتخاب تجمیع یک مربا، تعداد آن مکاتبه برگشت داده می شود
        /// در صورت انجراف مراسله، مرجع برگشت داده می شود
        /// در صورت درخواست تکمیل، همچنان به عنوان منتظر درخواست در لیست اعضا باقی می ماند براسس آخرین اقدام مرجع در سابقه مراسله
        /// در صورت اقدام های جدید وضعیت مربوطه برگشت داده می شود
        /// در غیر اینصورت اگر بارگذاری شده باشد بانک مکاتبات مرجع اقدام کننده نهایی و در غیر اینصورت مجموعه مراجع اطلاع رسان و درگیر در موضوع مراسله
        /// برگشت داده می شود
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="authorityCode"></param>
        /// <param name="isPendingOnOneAuthority"></param>
        /// <returns></returns>
        private List<int> GetPendingAuthoritiesList(TransactionModel transaction, int? authorityCode, bool isPendingOnOneAuthority)
        {
            // Ids may repeat: two authorities whose latest reply is collective both add the
            // management authority.
            var authoritiesIds = new List<int>();

            // This mode returns at most one id: the export authority of the newest history entry.
            // It returns an empty list when there is no history or that entry has no export
            // authority.
            if (isPendingOnOneAuthority)
            {
                var lstHistory = transaction.TransactionHistories.Where(p => p.TransactionCode == transaction.TransactionCode)
                                .OrderByDescending(p => p.TransactionHistoryCode).FirstOrDefault();
                if (lstHistory != null)
                {
                    if (lstHistory.AuthorityExportCode != null)
                    {
                        authoritiesIds.Add(lstHistory.AuthorityExportCode.GetValueOrDefault());
                    }

                }

                return authoritiesIds;
            }

            byte locationCode = transaction.LocationCode;
           
            AuthorityRepository sysAccessPermissionRepository = new AuthorityRepository(ConnectionString, LanguageId);

            // A transaction awaiting review is pending only on its originating authority.
            if (transaction.TransactionStatusCode == (byte)DataModel.CodeHelper.TransactionStatusCode.NeedReview)
            {
                authoritiesIds.Add(transaction.AuthorityCode);
                return authoritiesIds;
            }

            // Management is resolved for the transaction's own location here, not the main
            // location used for expired grants.
            if (transaction.TransactionStatusCode == (byte)DataModel.CodeHelper.TransactionStatusCode.Referral)
            {
                //در صورت انحراف موضوع به نشست هی کارشناسی، مرجع را بعنوان مرجع منبع، منتظر اقدام در نظر می گیریم
                int primaryCenterCode = sysAccessPermissionRepository.GetAuthorityByLocationAndKind(locationCode, (int)Command.AceessPermissionKinds.Management);
                authoritiesIds.Add(primaryCenterCode);
                return authoritiesIds;
            }

            if (transaction.TransactionReplies.Any())
            {
                // When authorityCode is null every authority is examined; otherwise only the
                // matching one is.
                foreach (var transactionAuthority in transaction.TransactionAuthorities.Where(p => authorityCode == null || p.AuthorityCode == authorityCode.GetValueOrDefault()))
                {
                    // A reply counts for an authority when the authority is either its author or
                    // its export target, and only the newest such reply by creation date is used.
                    var reply = transaction.TransactionReplies.Where(p => p.AuthorityCode == transactionAuthority.AuthorityCode || p.ExportAuthorityCode == transactionAuthority.AuthorityCode)
                        .OrderByDescending(p => p.CreationDate).FirstOrDefault();
                    if (reply != null)
                    {
                        // Example: authorities A and B. A's newest reply is DividedTransact with
                        // export X, and B has no reply, so the result is [X, B]. A reply with any
                        // status not listed below adds nothing, so that authority is treated as no
                        // longer pending.
                        if (reply.ReplyStatusCode == (byte)DataModel.CodeHelper.ReplyStatusCode.CollectiveOneLetter)
                        {
                            //در صورت پاسخ تجمعی، مرجع مدیریت را بعنوان مرجع دارای پاسخ در نظر می گیریم
                            int primaryCenterCode = sysAccessPermissionRepository.GetAuthorityByLocationAndKind(locationCode, (int)Command.AceessPermissionKinds.Management);
                            authoritiesIds.Add(primaryCenterCode);
                        }
                        else if (reply.ReplyStatusCode == (byte)DataModel.CodeHelper.ReplyStatusCode.DividedTransact)
                        {
                            authoritiesIds.Add(reply.ExportAuthorityCode);
                        }
                        else if (reply.ReplyStatusCode == (byte)DataModel.CodeHelper.ReplyStatusCode.SendNewAction
                            || reply.ReplyStatusCode == (byte)DataModel.CodeHelper.ReplyStatusCode.IncomingTransactionIntoBox)
                        {
                            authoritiesIds.Add(reply.AuthorityCode);
                        }

                    }
                    else
                    {
                        authoritiesIds.Add(transactionAuthority.AuthorityCode);
                    }
                }

            }
            else
            {
                // With no replies every authority is pending; the authorityCode filter is not
                // applied on this path.
                authoritiesIds = transaction.TransactionAuthorities.Select(p => p.AuthorityCode).ToList();
            }


            return authoritiesIds;
        }

        /// <summary>
        /// با توجه به شرایط خاص ارسال ایمیل برای نوتیفیکیشن تراکنش به طور مستقل تعریف شده است
        /// در صورت انجماد زمان گذشته از آخرین پیام به میزان مد نظر برای تکرار اعلان جدید مربوطه(از تاریخ ارسال آخرین اعلان) امکان ارسال مجدد وجود دارد.
        /// </summary>
        private void SendEmailAndNotification(TransactionModel transaction, DateTime reminderDate, double reminderDurationRepeatMinute, List<SecurityUserModel> notifiedUsers)
        {
            EmailTemplateCodes notificationType = EmailTemplateCodes.ReminderAuthority;
            // Deferred enumerable, consumed inside the query's Contains filter below.
            IEnumerable<int?> lstSecurityUserCodes = notifiedUsers.Select(s => s.SecurityUserCode); 
            // Finds when the most recent reminder of this type for this transaction was sent to
            // any of these users; only the creation date is projected. With an empty user list
            // nothing matches and the result is null.
            NotificationModel notificationModel = _dbContext.NotificationUsers.Where(p => p.Notification.EntityCode == transaction.TransactionCode)
                .Where(p => p.Notification.NotificationTypeCode == (int)notificationType)
                .Where(p => lstSecurityUserCodes.Contains(p.UserCode))
                .OrderByDescending(p => p.Notification.CreationDate)
                .Select(p => new NotificationModel
                {
                    CreationDate = p.Notification.CreationDate
                }).FirstOrDefault();

            if(notificationModel != null)
            {
                // Math.Round uses banker's rounding. Example: last reminder at 10:00:00, now
                // 11:29:40 gives 89.67, which rounds to 90; with a repeat interval of 90 that is
                // not less, so a new reminder goes out.
                var minuteDiff = Math.Round((reminderDate - notificationModel.CreationDate).TotalMinutes);
                if (minuteDiff < reminderDurationRepeatMinute)
                {
                    return;
                }
            }
           

            // Reloads the transaction by code, because the list passed in holds only minimal
            // notification details.
            EmailTemplateModel emailTemplate = GetEmailTemplate(transaction.TransactionCode.GetValueOrDefault(), notificationType);

            // Email follows only a successful store. With no users the store is skipped yet
            // reports true, and the mailing list below is then empty, so no mail is sent.
            if (SendNotificationToUsers(reminderDate, transaction.TransactionCode.GetValueOrDefault(), emailTemplate, notificationType, notifiedUsers))
            {

                List<MailAddress> toMailingList = GetToMailingList(notifiedUsers);

                if (toMailingList != null && toMailingList.Any())
                {
                    SendMailWithEmbeddedImagesAsync(toMailingList, null, null, emailTemplate.Subject, emailTemplate.Body);
                }
            }
        }

        /// <summary>
        /// بارگذاری کاربران مراجع اطلاع رسان تراکنش
        /// </summary>
        /// <param name="authoritiesIds"></param>
        /// <returns></returns>
        private List<SecurityUserModel> GetNotifiedUsers(List<int> authoritiesIds)
        {
            var securityUserAuthorityManager = new SecurityUserAuthorityRepository(ConnectionString, LanguageId);
            return securityUserAuthorityManager.GetAuthoritiesUsers(authoritiesIds);
        }

        /// <summary>
        /// بارگذاری لیست ایمیل آدرس کاربران
        /// </summary>
        /// <param name="users"></param>
        /// <returns></returns>
        private List<MailAddress> GetToMailingList(List<SecurityUserModel> users)
        {
            // Keeps only users who opted in and have a non-empty address. The MailAddress
            // constructor throws FormatException for a malformed address, and that exception
            // leaves this method uncaught.
            return users.Where(p => p.RecieveEmailNotifications && !string.IsNullOrEmpty(p.Email)).Select(user => new MailAddress(user.Email, user.Name)).ToList();

        }

        /// <summary>
        /// ایجاد موضوع و متن ایمیل
        /// </summary>
        /// <param name="transactionCode"></param>
        /// <param name="emailTemplateCode"></param>
        /// <returns></returns>
        private EmailTemplateModel GetEmailTemplate(int transactionCode, EmailTemplateCodes emailTemplateCode)
        {

            TransactionRepository transactionManager = new TransactionRepository(ConnectionString, LanguageId);
            TransactionModel transaction = transactionManager.GetTransactionMinDetail(transactionCode);
            EmailTemplateRepository emailTemplateManager = new EmailTemplateRepository(ConnectionString, LanguageId);
            EmailTemplateModel emailTemplate = emailTemplateManager.GetEmailTemplate((int)emailTemplateCode, null, null);

            TransactionFields transactionFields = new TransactionFields();
            transactionFields.TransactionEncode = transaction.TransactionEncode;
            transactionFields.ReleaseAuthority = transaction.AuthorityName;
            transactionFields.TransactionDate = transaction.TransactionDate.ToString("yyyy-MM-dd");
            transactionFields.PriorityDegree = transaction.PriorityDegreeName;
            // The transaction kind is shown as a localized external or internal label taken from
            // the resource strings.
            transactionFields.TransactionKind = transaction.IsExternal ? CommonRes.MsgExternal : CommonRes.MsgInternal;
            transactionFields.Subject = transaction.Subject;
            transactionFields.Body = transaction.Body;
            emailTemplate.Body = RazorParse(emailTemplate.Body, transactionFields);

            return emailTemplate;
        }

        /// <summary>
        /// تبدیل بدنه ایمیل به فرمت ارسالی
        /// </summary>
        /// <param name="body"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        private string RazorParse(string body, object model)
        {
            // Prepends an @model directive naming the model's full type, so the template body can
            // use the model's members with typed access.
            return RazorEngine.Razor.Parse("@model " + model.GetType().FullName + Environment.NewLine + body, model);
        }

        /// <summary>
        /// ثبت اعلان و ارسال به کاربران
        /// </summary>
        /// <param name="transactionCode"></param>
        /// <param name="emailTemplate"></param>
        /// <param name="notificationType"></param>
        /// <param name="users"></param>
        /// <returns></returns>
        private bool SendNotificationToUsers(DateTime clientDateTime, int transactionCode, EmailTemplateModel emailTemplate, EmailTemplateCodes notificationType, List<SecurityUserModel> users)
        {
            // An empty audience returns true without storing anything, so the throttle query finds
            // no record for these users on the next run.
            if (users == null || users.Count == 0)
            {
                return true;
            }

            // CreationDate takes the zone-converted time from the caller, which keeps it
            // comparable to the "now" that the throttle uses on later runs.
            NotificationModel notification = new NotificationModel
            {
                NotificationTypeCode = (int)notificationType,

                EntityCode = transactionCode,
                Subject = emailTemplate.Subject,
                Body = emailTemplate.Body,
                CreatedBy = 1,
                //به دلیل اینکه این تابع از جاب فراخوانی می شود و به سرور توکن دسترسی ندارد از تاریخ سرور استفاده شده است
                CreationDate = clientDateTime,
                NotificationUrl = _domainName + "TransactionFlow?SrchTransactionCode=" + EncryptionManager.Encrypt(transactionCode.ToString())
            };

            foreach (SecurityUserModel user in users)
            {
                notification.NotificationUsers.Add(new NotificationUserModel
                {
                    UserCode = user.SecurityUserCode.GetValueOrDefault(),
                    IsReaded = false
                });
            }

            NotificationRepository notificationManager = new NotificationRepository(ConnectionString, LanguageId);
            notificationManager.Add(notification);

            // Success depends only on the repository's OperationResult after Add.
            return notificationManager.OperationResult > 0;
        }

        private void SendMailWithEmbeddedImagesAsync(List<MailAddress> to, List<MailAddress> cc, List<Attachment> attachments, string subject, string mailBody)
        {

            // Returns at once on a background thread, so the caller never learns whether delivery
            // worked, and the thread does not keep the process alive.
            Thread thread = new Thread(delegate (object p) { SendMailWithEmbeddedImages(ConnectionString, to, cc, attachments, subject, mailBody); });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Static, so it uses only the arguments it captured and none of the instance state.
        /// </summary>
        private static void SendMailWithEmbeddedImages(string connectionString, List<MailAddress> to, List<MailAddress> cc, List<Attachment> attachments, string subject, string mailBody)
        {
            var mailManager = new ConfigParameterRepository(connectionString, Languages.English);
            // Settings are read with English as the language. Each Single lookup throws if its key
            // is missing or duplicated, and these calls sit outside the try block, so such
            // failures are not logged by the catch below.
            List<ConfigParameterModel> lstEmailConfigs = mailManager.GetByCategory((byte)CommonEnums.ConfigParameterCategories.Mail);
            string host = lstEmailConfigs.Single(p => p.ConfigKey == "MailHost").ConfigValue;
            string userName = lstEmailConfigs.Single(p => p.ConfigKey == "MailUserName").ConfigValue;
            string password = lstEmailConfigs.Single(p => p.ConfigKey == "MailPassword").ConfigValue;
            string port = lstEmailConfigs.Single(p => p.ConfigKey == "MailPort").ConfigValue;
            string senderName = lstEmailConfigs.Single(p => p.ConfigKey == "MailSenderName").ConfigValue;


            try
            {

                // A port value that is not numeric makes Convert.ToInt32 throw; that exception is
                // caught and logged below.
                using (SmtpClient smtpClient = new SmtpClient(host, Convert.ToInt32(port)))
                {
                    MailMessage message = new MailMessage();
                    message.From = new MailAddress(userName, senderName);
                    if (to != null)
                    {
                        foreach (MailAddress mailAddress in to)
                        {
                            message.To.Add(mailAddress);
                        }
                    }
                    if (cc != null)
                    {
                        foreach (MailAddress mailAddress in cc)
                        {
                            // Addresses passed as cc are added as blind copies, so the other
                            // recipients cannot see them.
                            message.Bcc.Add(mailAddress);
                        }
                    }
                    if (attachments != null)
                    {
                        foreach (Attachment attach in attachments)
                        {
                            message.Attachments.Add(attach);
                        }
                    }
                    message.Body = mailBody;
                    message.Subject = subject;
                    message.IsBodyHtml = true;

                    // An exact, case-sensitive host match switches to a fixed credential pair;
                    // otherwise the configured user name and password are used when both are
                    // non-empty, or no credentials are set.
                    if (host == "smtp.sendgrid.net")
                    {
                        smtpClient.UseDefaultCredentials = false;
                        smtpClient.Credentials = new NetworkCredential("apikey", "YOUR_SENDGRID_API_KEY");
                    }
                    else if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password))
                    {
                        smtpClient.UseDefaultCredentials = false;
                        smtpClient.Credentials = new NetworkCredential(userName, password);
                    }

                    smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                    // SSL is always enabled, so the configured host and port must accept a secure
                    // connection.
                    smtpClient.EnableSsl = true;
                    // Int32.MaxValue milliseconds is about 24.8 days, so Send can block this
                    // background thread for a very long time.
                    smtpClient.Timeout = Int32.MaxValue;

                    smtpClient.Send(message);
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, with the full exception text under the email alert
                // category, and are never rethrown.
                LogInterface.WriteLog(ex.ToString(), LogInterface.LogCategory.EmailAlert, "Send Email Error", false);
            }
        }

    }
}
