using System;
using Models.Base;

namespace Models.Logging
{
    /// <summary>
    /// One change to log: who and where it was made, and either the entities before and after
    /// (OldEntity/NewEntity, walked by reflection) or the ready values of one entry.
    /// </summary>
    public class AuditDataModel
    {
        public AuditTypes AuditType { get; set; }
        public IAuditModel OldEntity { get; set; }
        public IAuditModel NewEntity { get; set; }
        public int UserCode { get; set; }
        public string UserDescription { get; set; }
        public string UserDescriptionAr { get; set; }
        public int? MenuCode { get; set; }
        public string MenuDescription { get; set; }
        public string MenuDescriptionAr { get; set; }
        public string Remarks { get; set; }
        public string RemarksAr { get; set; }
        public DateTime LogDate { get; set; }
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
