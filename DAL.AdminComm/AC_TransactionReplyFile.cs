namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_TransactionReplyFile
    {
        public int TransactionReplyFileCode { get; set; }
        public int TransactionReplyCode { get; set; }
        public string FilePath { get; set; }

        public virtual AC_TransactionReply AC_TransactionReply { get; set; }
    }
}
