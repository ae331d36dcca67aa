using System;

namespace Models.Logging
{
    /// <summary>
    /// One audit entry as listed, with the descriptions in the user's language.
    /// </summary>
    public class AuditDataViewModel
    {
        public Guid AuditID { get; set; }
        public DateTime LogDate { get; set; }
        public string AuditType { get; set; }
        public string MenuDescription { get; set; }
        public string UserDescription { get; set; }
        public string Remarks { get; set; }
        public string TableName { get; set; }
        public string EntityId { get; set; }
        public string MasterTableName { get; set; }
        public string MasterEntityId { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
        public string IPAddress { get; set; }
        public string UserNameWin { get; set; }
    }
}
