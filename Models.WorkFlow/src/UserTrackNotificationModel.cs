/*
 * Maps WF_UserTrackNotification rows in schema dbo, keyed by UserTrackNotificationId, recording
 * for one user, track and request type whether email and mobile notifications are on, plus names
 * for display.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_UserTrackNotification", Schema = "dbo")]
    [PrimaryKey("UserTrackNotificationId")]
    public class UserTrackNotificationModel: IAuditModel
    {
        public int? UserTrackNotificationId { get; set; }
        public int TrackId { get; set; }
        public int RequestTypeId { get; set; }
        public int UserId { get; set; }
        public bool RecieveEmailNotifications { get; set; }
        public bool RecieveMobileNotifications { get; set; }

        public string TrackName { get; set; }
        public string RequestTypeName { get; set; }
    }
}
