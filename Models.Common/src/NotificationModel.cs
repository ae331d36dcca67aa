/*
 * Carries one notification with its type, subject, body, creator, target entity, link and read
 * flag, plus sender display fields, a count and the users it is addressed to. It implements
 * IAuditModel. The constructor starts NotificationUsers as an empty list, so recipients can be
 * added straight away.
 */
using Models.Base;
using System;
using System.Collections.Generic;

namespace Models.Common
{
    public class NotificationModel : IAuditModel
    {
        public int NotificationCode { get; set; }
        public int NotificationTypeCode { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int? EntityCode { get; set; }
        public string NotificationUrl { get; set; }
        public bool UserReading { get; set; }

        public string UserImage { get; set; }
        public string UserFullName { get; set; }
        /// <summary>
        /// A count held on each item rather than computed here. Nothing in this class ties it to
        /// the size of NotificationUsers.
        /// </summary>
        public int NotificationsCount { get; set; }

        public string Name { get; set; }
        public string ArabicName { get; set; }
        public List<NotificationUserModel> NotificationUsers { get; set; }
        public NotificationModel()
        {
            NotificationUsers = new List<NotificationUserModel>();
        }
    }
}
