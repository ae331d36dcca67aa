namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_TransactionEnquiryReply
    {
        public int TransEnquiryReplyId { get; set; }
        public int TransactionEnquiryId { get; set; }
        public string ReplyContent { get; set; }
        public int? UserCode { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }

        public virtual AC_TransactionEnquiry AC_TransactionEnquiry { get; set; }
    }
}
