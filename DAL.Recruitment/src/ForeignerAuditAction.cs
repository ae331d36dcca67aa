/*
 * Records one request made by a foreigner user: the area reached, the time, IP address, HTTP
 * method and request data, tied to the user through ForeignerUserCode.
 */
using System;

namespace DAL.Recruitment
{
    public class ForeignerAuditAction
    {
        public System.Guid AuditID { get; set; }
        public string AreaAccessed { get; set; }
        public System.DateTime TimeAccessed { get; set; }
        public int ForeignerUserCode { get; set; }
        public string IPAddress { get; set; }
        public string HttpMethod { get; set; }
        public string RequestData { get; set; }
        public virtual ForeignerUser ForeignerUser { get; set; }
    }
}
