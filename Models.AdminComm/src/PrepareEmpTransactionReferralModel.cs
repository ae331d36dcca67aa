/*
 * Carries the data for an employee transaction referral form: body, subject, priority, an optional
 * transaction code and serial, a count of existing attachments, and lists of authorities and
 * action types.
 */
using Models.Common;
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class PrepareEmpTransactionReferralModel
    {
        public string EmpTransactionBody { get; set; }
        public string EmpTransactionSubject { get; set; }
        public int PriorityDegreeCode { get; set; }
        public int? EmpTransactionCode { get; set; }
        public int OldAttachmentCount { get; set; }
        public int? TransactionSerial { get; set; }
        public List<AuthorityModel> UserAuthoritiesList { get; set; }
        public List<AuthorityModel> LocationAuthoritiesList { get; set; }
        public List<ActionTypeModel> ActionTypesList { get; set; }
    }
}
