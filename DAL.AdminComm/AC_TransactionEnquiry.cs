namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_TransactionEnquiry
    {
        public AC_TransactionEnquiry()
        {
            this.AC_TransactionEnquiryReply = new HashSet<AC_TransactionEnquiryReply>();
        }

        public int TransactionEnquiryId { get; set; }
        public int TransactionCode { get; set; }
        public int? AuthorityCode { get; set; }
        public string Content { get; set; }
        public byte Status { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        public string PenaltyDepartmentCode { get; set; }
        public string ReplyContent { get; set; }
        public int? AuthorityUserCode { get; set; }

        public virtual AC_Transaction AC_Transaction { get; set; }
        public virtual ICollection<AC_TransactionEnquiryReply> AC_TransactionEnquiryReply { get; set; }
    }
}
