namespace DAL.Logging
{
    using System;

    /// <summary>
    /// One page request of a user.
    /// </summary>
    public partial class AuditAction
    {
        public Guid AuditID { get; set; }
        public string AreaAccessed { get; set; }
        public DateTime TimeAccessed { get; set; }
        public int UserCode { get; set; }
        public string IPAddress { get; set; }
        public string HttpMethod { get; set; }
        public string RequestData { get; set; }
        public int? MenuCode { get; set; }
        public string UserDescription { get; set; }
        public string UserDescriptionAr { get; set; }
        public string MenuDescription { get; set; }
        public string MenuDescriptionAr { get; set; }
        public string UserNameWin { get; set; }
    }
}
