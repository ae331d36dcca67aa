/*
 * Reads and updates notifications and their per-user delivery rows through an Entity Framework
 * context that each repository instance creates for itself and releases in Dispose. Writes use EF
 * change tracking, except for two bulk flag updates. Those two first collect matching
 * NotificationUser keys through LINQ, join them into a comma list and send one raw SQL UPDATE.
 * Every write stores its outcome in the inherited OperationResult, which callers read after the
 * call. Reads filter by user, type, entity or read/opened/action flags, and some group counts per
 * notification type or choose Arabic or default names from LanguageId.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using AutoMapper;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using DALTATOArchitectureBase.ExtensionMethods;


namespace BLL.Common
{
    public class NotificationRepository : BaseRepository, IDisposable
    {

        #region Constructure

        /// <summary>
        /// Owned by this repository: created in the constructor and disposed only through Dispose,
        /// so an instance must not be used after disposal.
        /// </summary>
        private readonly CommonEntities dbContext;
        public NotificationRepository(string connectionString, Languages language) : base(connectionString, language)
        {
            // The base class gets the same connection string, but every query in this class goes
            // through this separate context.
            dbContext = new CommonEntities(connectionString);
        }

        #region Dispose

        private bool disposed;

        /// <summary>
        /// The disposed flag keeps a second Dispose call from disposing the context twice; when
        /// disposing is false, the context is left alone.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    dbContext.Dispose();
                }
            }
            disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #endregion



        #region Api

        /// <summary>
        /// The entity's NotificationCode is read after SaveChanges, so a key generated by the store
        /// is already filled in on the returned value.
        /// </summary>
        public int Add(NotificationModel model)
        {
            // Depends on the static AutoMapper configuration having a map from NotificationModel
            // to Notification.
            var item = Mapper.Map<NotificationModel, Notification>(model);
            dbContext.Notifications.Add(item);
            OperationResult = dbContext.SaveChanges();
            return item.NotificationCode;
        }

        public NotificationModel GetNotificationByCode(int notificationCode)
        {
            // Returns whatever the mapper produces for a null source when no notification has this
            // code.
            return Mapper.Map<Notification, NotificationModel>(dbContext.Notifications.Where(p => p.NotificationCode == notificationCode).FirstOrDefault<Notification>());
        }
        public void AddRange(List<NotificationModel> models)
        {
            // All items are saved in one SaveChanges call, so OperationResult holds the total
            // number of rows written.
            var items = Mapper.Map<List<NotificationModel>, List<Notification>>(models);
            dbContext.Notifications.AddRange(items);
            OperationResult = dbContext.SaveChanges();
        }

        public void MarkAsRead(int id, int userCode, DateTime readingDate)
        {
            // A user can have more than one row for the same notification, and every matching row
            // is updated.
            var item = dbContext.NotificationUsers.Where(p => p.NotificationCode == id && p.UserCode == userCode).ToList();

            foreach (var notificationUser in item)
            {
                notificationUser.IsReaded = true;
                notificationUser.IsOpened = true;
                notificationUser.ReadingDate = readingDate;
                // The entity is marked Modified as a whole, so SaveChanges writes all of its
                // columns, not only the three flags set here.
                dbContext.Entry(notificationUser).State = System.Data.Entity.EntityState.Modified;
            }

            OperationResult = dbContext.SaveChanges();


            // Zero rows saved is reported as 1, so a call that found nothing to change still looks
            // like success to callers reading OperationResult.
            if (OperationResult == 0)
            {
                OperationResult = 1;
            }
        }

        public void MarkAsReadByType(int notificationType, int userCode, DateTime readingDate)
        {

            // Only unread rows are picked, so rows already read keep their earlier ReadingDate.
            List<int> itemsToChange = (from p in dbContext.NotificationUsers
                                       where p.UserCode == userCode && p.IsReaded == false
                                       && p.Notification.NotificationTypeCode == notificationType
                                       select p.NotificationUserCode).ToList();
            // For example, keys 5, 9 and 12 become "5,9,12", which is passed as a single SQL
            // parameter and split back into rows by dbo.f_split inside the UPDATE.
            var notificationUserCodes = string.Join(",", itemsToChange);
            OperationResult = (dbContext.Database.ExecuteSqlCommand(
               "UPDATE NotificationUser SET IsOpened = 1,IsReaded = 1,ReadingDate={0} WHERE  NotificationUserCode IN(SELECT val FROM dbo.f_split({1}, ','))", readingDate, notificationUserCodes));

            if (OperationResult == 0)
            {
                OperationResult = 1;
            }
        }

        /// <summary>
        /// Each filter applies only when its search field has a value, so a search with every field
        /// null returns all user rows.
        /// </summary>
        public List<NotificationModel> GetAll(NotificationSearch search, int skip, int pageSize, out int total)
        {

            var query = dbContext.NotificationUsers.Where(p => !search.UserCode.HasValue || p.UserCode == search.UserCode)

                  .Where(p => !search.NotificationCode.HasValue || p.NotificationCode == search.NotificationCode)
                  .Where(p => !search.NotificationTypeCode.HasValue || p.Notification.NotificationTypeCode == search.NotificationTypeCode)
                  .Where(p => !search.FromCreationDate.HasValue || p.Notification.CreationDate >= search.FromCreationDate)
                  .Where(p => !search.ToCreationDate.HasValue || p.Notification.CreationDate <= search.ToCreationDate)
                  .Where(p => !search.IsReaded.HasValue || p.IsReaded == search.IsReaded).AsQueryable();

            // The action filter keeps rows whose action is still pending and whose type is one of
            // the action types. Unlike GetACActionNotifications, it does not exclude closed
            // notifications.
            if (search.SrchIsAction == true)
            {
                var includedEmailTemplateCodes = GetACActionNotificationType();

                query = query.Where(w => !w.ActionTaken && includedEmailTemplateCodes.Select(p => (int)p).Contains(w.Notification.NotificationTypeCode)).AsQueryable();
            }

            // Projects one model per user row, not per notification. The display name comes from
            // the Arabic_Name column when LanguageId is Arabic and from Name otherwise.
            var selectedItems = (from p in query
                                 select new NotificationModel
                                 {
                                     NotificationCode = p.NotificationCode,
                                     Body = p.Notification.Body,
                                     Subject = p.Notification.Subject,
                                     CreationDate = p.Notification.CreationDate,
                                     UserReading = p.IsReaded,
                                     UserFullName = LanguageId == Languages.Arabic ? p.SecurityUser.Arabic_Name : p.SecurityUser.Name,
                                     NotificationUrl = p.Notification.NotificationUrl,
                                     NotificationTypeCode = p.Notification.NotificationTypeCode,                 
                                 }).AsQueryable();


            // The total counts every filtered row before paging, so it does not depend on skip or
            // pageSize.
            total = selectedItems.Count();

            if (search.SortBy != null)
            {
                // 1 sorts by type and then by newest code; 2 by oldest creation date; 3 by newest
                // creation date. Null or any other value falls through to newest code first.
                switch ((int)search.SortBy)
                {
                    case 1:
                        // The lambda forms of Skip and Take make EF send skip and pageSize as
                        // parameters. For example, skip 20 with pageSize 10 returns rows 21 to 30
                        // of the sorted set.
                        return selectedItems.OrderBy(p => p.NotificationTypeCode).ThenByDescending(p => p.NotificationCode).Skip(() => skip).Take(() => pageSize).ToList();
                    case 2:
                        return selectedItems.OrderBy(p => p.CreationDate).Skip(() => skip).Take(() => pageSize).ToList();
                    case 3:
                        return selectedItems.OrderByDescending(p => p.CreationDate).Skip(() => skip).Take(() => pageSize).ToList();
                }
            }

            return selectedItems.OrderByDescending(p => p.NotificationCode).Skip(() => skip).Take(() => pageSize).ToList();

        }

        /// <summary>
        /// Returns only the creation date of the newest notification of this type for the entity
        /// that reached any of the listed users. The result is null when none did.
        /// </summary>
        public NotificationModel GetNotificationUsers(int entityCode, int notificationType, List<int?> lstSecurityUserCodes)
        {
            var result = dbContext.NotificationUsers.Where(p => p.Notification.EntityCode == entityCode)
            .Where(p => p.Notification.NotificationTypeCode == notificationType)
            .Where(p => lstSecurityUserCodes.Contains(p.UserCode))
            .OrderByDescending(p => p.Notification.CreationDate)
            .Select(p => new NotificationModel
            {
                CreationDate = p.Notification.CreationDate,
            }).FirstOrDefault();

            return result;
        }

        public List<NotificationModel> GetActiveNotifications(int userCode)
        {
            // These are the same eleven codes that GetACActionNotificationType returns, so
            // action-type notifications stay out of this count and are reported by
            // GetACActionNotifications.
            List<EmailTemplateCodes> execludedEmailTemplateCodes = new List<EmailTemplateCodes>() { EmailTemplateCodes.ERP_Electronic_Mission_ReplyOnMissionDecision,
                                                                                                   EmailTemplateCodes.Violation_Penalty_ReplyOnRaisedViolation,
                                                                                                   EmailTemplateCodes.Leave_Replacement_Approval_Request,
                                                                                                   EmailTemplateCodes.Leave_Request_Reply,
                                                                                                   EmailTemplateCodes.Request_For_Documentation,
                                                                                                   EmailTemplateCodes.Transfer_Request_1,
                                                                                                   EmailTemplateCodes.Transfer_Request_2,
                                                                                                   EmailTemplateCodes.Transfer_Request_3,
                                                                                                   EmailTemplateCodes.Transfer_Request_4,
                                                                                                   EmailTemplateCodes.Transfer_Request_5,
                                                                                                   EmailTemplateCodes.Enquiry_Transaction_Doc_Request
            };

            // Counts the user's unopened rows per notification type. ToList runs this grouping in
            // the database before the template join.
            var query = (from notif in dbContext.NotificationUsers
                         where notif.UserCode == userCode
                          && notif.IsOpened == false
                          && !execludedEmailTemplateCodes.Select(p => (int)p).Contains(notif.Notification.NotificationTypeCode)
                         group notif by notif.Notification.NotificationTypeCode
                 into g

                         select new
                         {
                             NotificationTypeCode = g.Key,
                             NotificationsCount = g.Count(),
                             Subject = g.FirstOrDefault().Notification.Subject
                         }).ToList();


            // Joins the in-memory groups to the template table. A type with no template row is
            // dropped, and the subject is replaced by the template's Arabic or default name.
            var query2 = (from Notification in query
                          join template in dbContext.EmailTemplateTypes
                          on Notification.NotificationTypeCode equals template.EmailTemplateTypeCode
                          select new NotificationModel
                          {
                              NotificationTypeCode = Notification.NotificationTypeCode,
                              NotificationsCount = Notification.NotificationsCount,
                              Subject = LanguageId == Languages.Arabic ? template.Arabic_Name : template.Name
                          }).ToList();

            return query2;
        }

        public void MarkAllAsOpened(int notificationType, int userCode)
        {
            // Same collect-then-update pattern as MarkAsReadByType, but only IsOpened is set;
            // IsReaded and ReadingDate are left unchanged.
            List<int> itemsToChange = (from p in dbContext.NotificationUsers
                                       where p.UserCode == userCode && p.IsOpened == false
                                       && p.Notification.NotificationTypeCode == notificationType
                                       select p.NotificationUserCode).ToList();
            var notificationUserCodes = string.Join(",", itemsToChange);
            OperationResult = (dbContext.Database.ExecuteSqlCommand(
               "UPDATE NotificationUser SET IsOpened = 1 WHERE  NotificationUserCode IN(SELECT val FROM dbo.f_split({0}, ','))", notificationUserCodes));

            if (OperationResult == 0)
            {
                OperationResult = 1;
            }
        }

        /// <summary>
        /// Groups the user's pending-action rows on open notifications by type, ordered by type
        /// code. Read or opened state does not matter here.
        /// </summary>
        public List<NotificationModel> GetACActionNotifications(int userCode)
        {
            List<EmailTemplateCodes> includedEmailTemplateCodes = GetACActionNotificationType();

            var query = (from notif in dbContext.NotificationUsers
                         where notif.UserCode == userCode
                          && notif.ActionTaken == false
                          && includedEmailTemplateCodes.Select(p => (int)p).Contains(notif.Notification.NotificationTypeCode)
                          && notif.Notification.IsClosed == false
                         group notif by notif.Notification.NotificationTypeCode
                 into g

                         select new NotificationModel
                         {
                             NotificationTypeCode = g.Key,
                             NotificationsCount = g.Count(),
                             Subject = g.FirstOrDefault().Notification.Subject
                         }).OrderBy(x => x.NotificationTypeCode).ToList();


            return query;
        }

        /// <summary>
        /// Same grouping as GetACActionNotifications, but limited to the four types returned by
        /// GetPerformanceSystemNotificationType.
        /// </summary>
        public List<NotificationModel> GetulPerformanceSystemNotifications(int userCode)
        {
            List<EmailTemplateCodes> includedEmailTemplateCodes = GetPerformanceSystemNotificationType();

            var query = (from notif in dbContext.NotificationUsers
                         where notif.UserCode == userCode
                          && notif.ActionTaken == false
                          && includedEmailTemplateCodes.Select(p => (int)p).Contains(notif.Notification.NotificationTypeCode)
                          && notif.Notification.IsClosed == false
                         group notif by notif.Notification.NotificationTypeCode
                             into g

                         select new NotificationModel
                         {
                             NotificationTypeCode = g.Key,
                             NotificationsCount = g.Count(),
                             Subject = g.FirstOrDefault().Notification.Subject
                         }).OrderBy(x => x.NotificationTypeCode).ToList();

            return query;
        }

        #endregion

        #region "Private Methodes"

        /// <summary>
        /// A new list is built on each call, so callers cannot change a shared instance.
        /// </summary>
        private static List<EmailTemplateCodes> GetPerformanceSystemNotificationType()
        {
            return new List<EmailTemplateCodes> { EmailTemplateCodes.Official_Document_From_PSS_Type1,
                                                  EmailTemplateCodes.Official_Document_From_PSS_Type2,
                                                  EmailTemplateCodes.Official_Document_From_PSS_Type3,
                                                  EmailTemplateCodes.Official_Document_From_PSS_Type4};
        }
        private static List<EmailTemplateCodes> GetACActionNotificationType()
        {
            return new List<EmailTemplateCodes> {   EmailTemplateCodes.ERP_Electronic_Mission_ReplyOnMissionDecision,
                                                    EmailTemplateCodes.Violation_Penalty_ReplyOnRaisedViolation,
                                                    EmailTemplateCodes.Leave_Replacement_Approval_Request,
                                                    EmailTemplateCodes.Leave_Request_Reply,
                                                    EmailTemplateCodes.Request_For_Documentation,
                                                    EmailTemplateCodes.Transfer_Request_1,
                                                    EmailTemplateCodes.Transfer_Request_2,
                                                    EmailTemplateCodes.Transfer_Request_3,
                                                    EmailTemplateCodes.Transfer_Request_4,
                                                    EmailTemplateCodes.Transfer_Request_5,
                                                    EmailTemplateCodes.Enquiry_Transaction_Doc_Request

                                              };
        }
        /// <summary>
        /// Counts unread rows of the enquiry document-request type for one user. Opened but unread
        /// rows are still counted.
        /// </summary>
        public int GetEnquiryTransactionNotificationCount(int userCode)
        {

            var selectedItems = dbContext.NotificationUsers.Where(p => p.UserCode == userCode
                                && p.IsReaded == false)
                  .Where(w => w.Notification.NotificationTypeCode == (int)EmailTemplateCodes.Enquiry_Transaction_Doc_Request
                  ).Count<NotificationUser>();

            return selectedItems;

        }
        /// <summary>
        /// NotificationUsers is loaded eagerly, so the mapped models can carry recipient rows
        /// without a further query. A null entityCode matches every entity of that type.
        /// </summary>
        public List<NotificationModel> GetNotificationsForLog(int notificationTypeCode, int? entityCode)
        {
            var result = Mapper.Map<List<Notification>, List<NotificationModel>>(dbContext.Notifications.Include(p => p.NotificationUsers)
              .Where(p => p.NotificationTypeCode == notificationTypeCode && (entityCode == null || p.EntityCode == entityCode)).ToList());

            return result;
        }
        #endregion
        /// <summary>
        /// Returns the highest NotificationCode among the given types for the entity, or 0 when
        /// none match, including when the array is empty.
        /// </summary>
        public int GetNotificationCodeByEntityCodeAndType(int entityCode, int[] notificationType)
        {
            var result = dbContext.Notifications.Where(p => p.EntityCode == entityCode && notificationType.Contains(p.NotificationTypeCode)).OrderByDescending(p => p.NotificationCode).FirstOrDefault();
            if (result != null)
            {
                return result.NotificationCode;
            }
            return 0;
        }
        public List<int> GetNotificationCodeListByEntityCodeAndType(int entityCode, int notificationTypeCode)
        {
            // Codes come back newest first, and the list is empty when nothing matches.
            return dbContext.Notifications.Where(p => p.EntityCode == entityCode && p.NotificationTypeCode == notificationTypeCode).OrderByDescending(p => p.NotificationCode).Select(p => p.NotificationCode).ToList();
        }
        /// <summary>
        /// Projecting to int before FirstOrDefault makes a miss return 0, never null. With no
        /// ordering, the database decides which match is returned.
        /// </summary>
        public int? GetNotificationCodeFromNotificationUsers(List<int> listNotificationCode, int userCode)
        {
            var result = dbContext.NotificationUsers.Where(p => listNotificationCode.Contains(p.NotificationCode))
                .Where(p => p.UserCode == userCode)
                .Select(p => p.NotificationCode)
                .FirstOrDefault();
            return result;
        }
        public void UpdateNotificationActionTaken(int entityCode, int authorityCode, int? notificationTypeCode)
        {
            // Finds every user holding the authority, then their pending-action rows for the
            // entity. The type filter is passed to WhereIf with notificationTypeCode.HasValue as
            // its condition.
            var userCodes = dbContext.SecurityUserAuthorities.Where(x => x.AuthorityCode == authorityCode).Select(x => x.SecurityUserCode).ToList();
            var item = dbContext.NotificationUsers
                .Where(p => userCodes.Contains(p.UserCode) && p.ActionTaken == false)
                .WhereIf(notificationTypeCode.HasValue, w => w.Notification.NotificationTypeCode == notificationTypeCode)
                .Where(w => w.Notification.EntityCode == entityCode).ToList<NotificationUser>();

            foreach (var notificationUser in item)
            {
                notificationUser.ActionTaken = true;
                notificationUser.IsReaded = true;
                notificationUser.IsOpened = true;
                // Uses the server's local time, unlike MarkAsRead, which takes the reading date
                // from its caller.
                notificationUser.ReadingDate = DateTime.Now;
                dbContext.Entry(notificationUser).State = System.Data.Entity.EntityState.Modified;
            }

            OperationResult = dbContext.SaveChanges();
            // As in the other writes, zero saved rows is reported as 1.
            if (OperationResult == 0)
            {
                OperationResult = 1;
            }
        }

        public void UpdateNotificationClosed(int entityCode, List<int> transReplyCodes)
        {
            // Closes the entity's own notifications and those of every listed reply code. IsClosed
            // sits on Notification, so this affects all of its recipients at once.
            var item = dbContext.Notifications.Where(p => p.EntityCode == entityCode || transReplyCodes.Contains((int)p.EntityCode)).ToList();

            foreach (var notification in item)
            {
                notification.IsClosed = true;
                dbContext.Entry(notification).State = System.Data.Entity.EntityState.Modified;
            }

            OperationResult = dbContext.SaveChanges();


            // Zero rows is reported as 1 here too, so callers cannot tell "nothing to close" apart
            // from a successful update.
            if (OperationResult == 0)
            {
                OperationResult = 1;
            }
        }
    }
}
