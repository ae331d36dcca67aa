namespace DAL.Logging
{
    using System;

    /// <summary>
    /// One audit row per changed entity: type (C/U/D), table and key, old and new values.
    /// </summary>
    public partial class AuditData
    {
        public Guid AuditID { get; set; }
        public string AuditType { get; set; }
        public string TableName { get; set; }
        public string EntityId { get; set; }
        public string MasterTableName { get; set; }
        public string MasterEntityId { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
        public DateTime TimeAccessed { get; set; }
        public int UserCode { get; set; }
        public string UserDescription { get; set; }
        public string UserDescriptionAr { get; set; }
        public int? MenuCode { get; set; }
        public string MenuDescription { get; set; }
        public string MenuDescriptionAr { get; set; }
        public string Remarks { get; set; }
        public string RemarksAr { get; set; }
        public string IPAddress { get; set; }
        public string UserNameWin { get; set; }
    }
}
