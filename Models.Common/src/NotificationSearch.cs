using System;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// A notification search as the common repositories read and save it.
    /// </summary>
    public class NotificationSearch
    {
        public DateTime? FromCreationDate { get; set; }

        public bool? IsReaded { get; set; }

        public int? NotificationCode { get; set; }

        public int? NotificationTypeCode { get; set; }

        public int? SortBy { get; set; }

        public bool? SrchIsAction { get; set; }

        public DateTime? ToCreationDate { get; set; }

        public int? UserCode { get; set; }
    }
}
