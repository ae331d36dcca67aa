using System;

namespace Models.Logging
{
    /// <summary>
    /// Filters of the audit trail search; a field left null or empty does not filter.
    /// </summary>
    public class AuditDataSearch
    {
        public int? MenuCode { get; set; }
        public int? SecurityUserCode { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public AuditTypes? AuditType { get; set; }
        public string Remarks { get; set; }
        public string TableName { get; set; }
        public string Description { get; set; }
        public string EntityId { get; set; }
    }
}
