namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_TransactionTemplate
    {
        public AC_TransactionTemplate()
        {
            this.AC_Transaction = new HashSet<AC_Transaction>();
            this.AC_TransactionReply = new HashSet<AC_TransactionReply>();
            this.AC_SecurityUserTemplate = new HashSet<AC_SecurityUserTemplate>();
        }

        public int TransactionTemplateCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int EmailTemplateTypeCode { get; set; }
        public string Body { get; set; }
        public bool IsDefault { get; set; }

        public virtual ICollection<AC_Transaction> AC_Transaction { get; set; }
        public virtual ICollection<AC_TransactionReply> AC_TransactionReply { get; set; }
        public virtual ICollection<AC_SecurityUserTemplate> AC_SecurityUserTemplate { get; set; }
        public virtual EmailTemplateType EmailTemplateType { get; set; }
    }
}
