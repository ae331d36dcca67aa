/*
 * Carries one email to send: the target authority, the transaction, a subject, a body and a
 * notification link.
 */
using Models.Base;
using Models.Common;

namespace Models.AdminComm
{
    public class TransFeatureSendEmailSaveModel
    {
        public int AuthorityCode { get; set; }
        public int TransactionCode { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string NotificationUrl { get; set; }
    }
}
