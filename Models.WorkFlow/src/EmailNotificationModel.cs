/*
 * Carries one email notification record as plain properties with no validation attributes: a
 * request type, a recipient user code with cc and bcc strings and a level, a pending count, a
 * pending-for-sent flag, an optional send date and a request-codes string.
 */
namespace Models.WorkFlow
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;
    using Models.WorkFlow.Resources;
    
  

    public class EmailNotificationModel
    {
        public int? EmailNotificationCode { get; set; }
        public int RequestTypeCode { get; set; }
        public DateTime NotificationDate { get; set; }
        public int PendingCount { get; set; }
        public int SendToUserCode { get; set; }
        public string CcUsers { get; set; }
        public string BccUsers { get; set; }
        public int SendToLevel { get; set; }
        public bool PendingForSent { get; set; }
        public DateTime? SendEmailDate { get; set; }
        public string RequestCodes { get; set; }
        public int? PendingOnEmployeeCode { get; set; }

    }
}
