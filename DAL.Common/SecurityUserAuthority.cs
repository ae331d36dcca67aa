namespace DAL.Common
{
    using System;

    public partial class SecurityUserAuthority
    {
        public int AuthorityCode { get; set; }
        public int? SecurityUserCode { get; set; }
    }
}
