namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_TransactionReply
    {
        public AC_TransactionReply()
        {
            this.AC_TransactionHistories = new HashSet<AC_TransactionHistory>();
            this.AC_TransactionReplyFiles = new HashSet<AC_TransactionReplyFile>();
        }

        public int TransactionReplyCode { get; set; }
        public int TransactionCode { get; set; }
        public int AuthorityCode { get; set; }
        public int ExportAuthorityCode { get; set; }
        public byte? ConfidentialityDegree { get; set; }
        public byte? BodyConfidentialityDegree { get; set; }
        public string ReplyBody { get; set; }
        public int ReplyStatusCode { get; set; }
        public int CreatedBy { get; set; }
        public DateTime? CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        public int? TransactionTemplateCode { get; set; }
        public string AuthorityContent { get; set; }
        public int? RecommendedAuthorityCode { get; set; }
        public int? ActionTypeCode { get; set; }
        public int? PriorityDegreeCode { get; set; }

        public virtual ICollection<AC_TransactionHistory> AC_TransactionHistories { get; set; }
        public virtual AC_ActionType AC_ActionType { get; set; }
        public virtual AC_Authority AC_Authority { get; set; }
        public virtual AC_Authority AC_AuthorityExport { get; set; }
        public virtual AC_Authority AC_AuthorityRecommended { get; set; }
        public virtual AC_Transaction AC_Transaction { get; set; }
        public virtual AC_TransactionStatus AC_TransactionStatus { get; set; }
        public virtual AC_TransactionTemplate AC_TransactionTemplate { get; set; }
        public virtual SecurityUser CreatedUser { get; set; }
        public virtual SecurityUser ModifiedUser { get; set; }
        public virtual ICollection<AC_TransactionReplyFile> AC_TransactionReplyFiles { get; set; }
    }
}
