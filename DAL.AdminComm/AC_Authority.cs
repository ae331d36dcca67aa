namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_Authority
    {
        public AC_Authority()
        {
            this.AC_SecurityUserExportAuthority = new HashSet<AC_SecurityUserExportAuthority>();
            this.AC_SecurityGroupExportAuthority = new HashSet<AC_SecurityGroupExportAuthority>();
            this.AC_LocationAuthority = new HashSet<AC_LocationAuthority>();
            this.AC_Decision = new HashSet<AC_Decision>();
            this.AC_DecisionAuthority = new HashSet<AC_DecisionAuthority>();
            this.AC_TransactionRelease = new HashSet<AC_Transaction>();
            this.AC_TransactionAuthorities = new HashSet<AC_TransactionAuthority>();
            this.AC_TransactionAuthorityImage = new HashSet<AC_TransactionAuthorityImage>();
            this.AC_TransactionHistoryExport = new HashSet<AC_TransactionHistory>();
            this.AC_TransactionHistoryRelease = new HashSet<AC_TransactionHistory>();
            this.AC_TransactionReplies = new HashSet<AC_TransactionReply>();
            this.AC_TransactionRepliesExport = new HashSet<AC_TransactionReply>();
            this.AC_TransactionRepliesRecommended = new HashSet<AC_TransactionReply>();
            this.AC_AuthorityDelegation = new HashSet<AC_AuthorityDelegation>();
            this.AC_AuthorityDelegation1 = new HashSet<AC_AuthorityDelegation>();
            this.SecurityUserAuthorities = new HashSet<SecurityUserAuthority>();
        }

        public int AuthorityCode { get; set; }
        public string AuthoritySerial { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public byte LocationCode { get; set; }
        public byte AuthorityKind { get; set; }
        public string ExternalAuthoritySerial { get; set; }
        public bool IsActive { get; set; }
        public string ShortName { get; set; }
        public byte? AuthorityLevel { get; set; }
        public string DepartmentCode { get; set; }

        public virtual ICollection<AC_SecurityUserExportAuthority> AC_SecurityUserExportAuthority { get; set; }
        public virtual ICollection<AC_SecurityGroupExportAuthority> AC_SecurityGroupExportAuthority { get; set; }
        public virtual ICollection<AC_LocationAuthority> AC_LocationAuthority { get; set; }
        public virtual ICollection<AC_Decision> AC_Decision { get; set; }
        public virtual ICollection<AC_DecisionAuthority> AC_DecisionAuthority { get; set; }
        public virtual ICollection<AC_Transaction> AC_TransactionRelease { get; set; }
        public virtual ICollection<AC_TransactionAuthority> AC_TransactionAuthorities { get; set; }
        public virtual ICollection<AC_TransactionAuthorityImage> AC_TransactionAuthorityImage { get; set; }
        public virtual ICollection<AC_TransactionHistory> AC_TransactionHistoryExport { get; set; }
        public virtual ICollection<AC_TransactionHistory> AC_TransactionHistoryRelease { get; set; }
        public virtual ICollection<AC_TransactionReply> AC_TransactionReplies { get; set; }
        public virtual ICollection<AC_TransactionReply> AC_TransactionRepliesExport { get; set; }
        public virtual ICollection<AC_TransactionReply> AC_TransactionRepliesRecommended { get; set; }
        public virtual ICollection<AC_AuthorityDelegation> AC_AuthorityDelegation { get; set; }
        public virtual ICollection<AC_AuthorityDelegation> AC_AuthorityDelegation1 { get; set; }
        public virtual ICollection<SecurityUserAuthority> SecurityUserAuthorities { get; set; }
    }
}
