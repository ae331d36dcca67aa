namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_SecurityUserTemplate
    {
        public int SecurityUserTemplateCode { get; set; }
        public int SecurityUserCode { get; set; }
        public int TransactionTemplateCode { get; set; }
        public int EmailTemplateTypeCode { get; set; }
        public string SecurityUserName { get; set; }

        public virtual AC_TransactionTemplate AC_TransactionTemplate { get; set; }
        public virtual EmailTemplateType EmailTemplateType { get; set; }
        public virtual SecurityUser SecurityUser { get; set; }
    }
}
