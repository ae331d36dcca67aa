namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_SecurityGroupTemplate
    {
        public int SecurityGroupTemplateCode { get; set; }
        public int SecurityGroupCode { get; set; }
        public int TransactionTemplateCode { get; set; }
        public int EmailTemplateTypeCode { get; set; }
    }
}
