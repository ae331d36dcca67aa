namespace DAL.Logging
{
    using System;

    /// <summary>
    /// One request of an external (foreigner) user.
    /// </summary>
    public partial class ForeignerAuditAction
    {
        public Guid AuditID { get; set; }
        public string AreaAccessed { get; set; }
        public DateTime TimeAccessed { get; set; }
        public int ForeignerUserCode { get; set; }
        public string IPAddress { get; set; }
        public string HttpMethod { get; set; }
        public string RequestData { get; set; }
    }
}
