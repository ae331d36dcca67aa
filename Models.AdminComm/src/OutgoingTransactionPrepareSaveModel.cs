/*
 * Bundles a transaction with the action types and user authorities that an outgoing save form
 * needs.
 */
using Models.Common;
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class OutgoingTransactionPrepareSaveModel
    {
        public TransactionModel TransactionGetByIdDto { get; set; }
        public List<ActionTypeModel> ActionTypes { get; set; }
        public List<AuthorityModel> UserAuthorities { get; set; }
    }
}
