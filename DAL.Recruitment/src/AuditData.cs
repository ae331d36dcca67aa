/*
 * Holds one audit record: which table was touched, the old and new values as text, when, and by
 * which user code.
 */
using System;

namespace DAL.Recruitment
{
    public class AuditData
    {
        public System.Guid AuditID { get; set; }
        public string AuditType { get; set; }
        public string TableName { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
        public System.DateTime TimeAccessed { get; set; }
        public int UserCode { get; set; }
    }
}
