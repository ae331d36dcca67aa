namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_Transaction
    {
        public AC_Transaction()
        {
            this.AC_TransactionNotes = new HashSet<AC_TransactionNotes>();
            this.AC_TransactionLocations = new HashSet<AC_TransactionLocation>();
            this.AC_TransactionAuthorities = new HashSet<AC_TransactionAuthority>();
            this.AC_TransactionAuthorityImage = new HashSet<AC_TransactionAuthorityImage>();
            this.AC_TransactionFiles = new HashSet<AC_TransactionFile>();
            this.AC_TransactionHistories = new HashSet<AC_TransactionHistory>();
            this.AC_TransactionReplies = new HashSet<AC_TransactionReply>();
            this.AC_TransactionRelated = new HashSet<AC_TransactionRelated>();
            this.AC_TransactionRelated1 = new HashSet<AC_TransactionRelated>();
            this.AC_TransactionEnquiry = new HashSet<AC_TransactionEnquiry>();
        }

        public int TransactionCode { get; set; }
        public int? TransactionSerial { get; set; }
        public byte? TransactionYear { get; set; }
        public string AuthoritySerial { get; set; }
        public byte LocationCode { get; set; }
        public int AuthorityCode { get; set; }
        public DateTime TransactionDate { get; set; }
        public string TransactionDateHijri { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public int PriorityDegreeCode { get; set; }
        public byte? ConfidentialityDegree { get; set; }
        public byte? BodyConfidentialityDegree { get; set; }
        public int TransactionStatusCode { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        public bool IsExternal { get; set; }
        public int? TransactionTemplateCode { get; set; }
        public string AuthorityContent { get; set; }
        public int? TransactionCategoryCode { get; set; }
        public int? EmpTransactionCode { get; set; }

        public virtual ICollection<AC_TransactionNotes> AC_TransactionNotes { get; set; }
        public virtual AC_Authority AC_AuthorityRelease { get; set; }
        public virtual AC_EmpTransaction AC_EmpTransaction { get; set; }
        public virtual AC_PriorityDegree AC_PriorityDegree { get; set; }
        public virtual AC_TransactionCategory AC_TransactionCategory { get; set; }
        public virtual AC_TransactionStatus AC_TransactionStatus { get; set; }
        public virtual AC_TransactionTemplate AC_TransactionTemplate { get; set; }
        public virtual Location Location { get; set; }
        public virtual SecurityUser SecurityUserCreate { get; set; }
        public virtual SecurityUser SecurityUserModify { get; set; }
        public virtual ICollection<AC_TransactionLocation> AC_TransactionLocations { get; set; }
        public virtual ICollection<AC_TransactionAuthority> AC_TransactionAuthorities { get; set; }
        public virtual ICollection<AC_TransactionAuthorityImage> AC_TransactionAuthorityImage { get; set; }
        public virtual ICollection<AC_TransactionFile> AC_TransactionFiles { get; set; }
        public virtual ICollection<AC_TransactionHistory> AC_TransactionHistories { get; set; }
        public virtual ICollection<AC_TransactionReply> AC_TransactionReplies { get; set; }
        public virtual ICollection<AC_TransactionRelated> AC_TransactionRelated { get; set; }
        public virtual ICollection<AC_TransactionRelated> AC_TransactionRelated1 { get; set; }
        public virtual ICollection<AC_TransactionEnquiry> AC_TransactionEnquiry { get; set; }
    }
}
