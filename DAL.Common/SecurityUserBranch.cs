namespace DAL.Common
{
    using System;

    public partial class SecurityUserBranch
    {
        public int SecurityUserCode { get; set; }
        public bool IsConsolidated { get; set; }
        public int? BranchCode { get; set; }
    }
}
