namespace DAL.Common
{
    using System;

    public partial class AuditAction
    {
        public int? MenuCode { get; set; }
        public int? UserCode { get; set; }
        public DateTime TimeAccessed { get; set; }
        public int? AuditID { get; set; }
        public string AreaAccessed { get; set; }
        public string IPAddress { get; set; }
        public virtual SecurityUser SecurityUser { get; set; }
        public virtual SystemMenu SystemMenu { get; set; }
    }
}
