using System;

namespace Models.Logging
{
    /// <summary>
    /// One request of an external (foreigner) user: area, client IP, HTTP method and request body.
    /// </summary>
    public class ForeignerAuditActionModel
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
