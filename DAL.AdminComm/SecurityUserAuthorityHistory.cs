namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class SecurityUserAuthorityHistory
    {
        public int SecurityUserAuthorityHistoryCode { get; set; }
        public int SecurityUserAuthorityCode { get; set; }
        public int SecurityUserCode { get; set; }
        public int AuthorityCode { get; set; }
        public bool IsDefault { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
    }
}
