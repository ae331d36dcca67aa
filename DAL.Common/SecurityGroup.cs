namespace DAL.Common
{
    using System;
    using System.Collections.Generic;

    public partial class SecurityGroup
    {
        public SecurityGroup()
        {
            this.SecurityUsers = new HashSet<SecurityUser>();
            this.SecurityGrouplevels = new HashSet<SecurityGrouplevel>();
            this.SecurityGroupGeneralTypes = new HashSet<SecurityGroupGeneralType>();
            this.AC_SecurityGroupExportAuthority = new HashSet<AC_SecurityGroupExportAuthority>();
            this.AC_SecurityGroupLevel = new HashSet<AC_SecurityGroupLevel>();
            this.AC_SecurityGroupTransType = new HashSet<AC_SecurityGroupTransType>();
        }

        public int SecurityGroupCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public virtual PasswordPolicy PasswordPolicy { get; set; }
        public bool IsEditable { get; set; }
        public virtual ICollection<SecurityUser> SecurityUsers { get; set; }
        public virtual ICollection<SecurityGrouplevel> SecurityGrouplevels { get; set; }
        public virtual ICollection<SecurityGroupGeneralType> SecurityGroupGeneralTypes { get; set; }
        public virtual ICollection<AC_SecurityGroupExportAuthority> AC_SecurityGroupExportAuthority { get; set; }
        public virtual ICollection<AC_SecurityGroupLevel> AC_SecurityGroupLevel { get; set; }
        public virtual ICollection<AC_SecurityGroupTransType> AC_SecurityGroupTransType { get; set; }
        public bool IsDefault { get; set; }
        public int? PasswordPolicyCode { get; set; }
    }
}
