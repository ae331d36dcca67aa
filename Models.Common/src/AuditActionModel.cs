using System;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// An audit action as the common repositories read and save it.
    /// </summary>
    public class AuditActionModel
    {
        public string AreaAccessed { get; set; }

        public int? AuditID { get; set; }

        public DateTime? FromDate { get; set; }

        public string IPAddress { get; set; }

        public int? MenuCode { get; set; }

        public string MenuFullName { get; set; }

        public int? SrchUserCode { get; set; }

        public DateTime TimeAccessed { get; set; }

        public DateTime? ToDate { get; set; }

        public string UserFullName { get; set; }

        public string UserName { get; set; }
    }
}
