/*
 * Bundles a transaction with the authorities and action types that a referral form offers.
 */
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class IncomingTransactionReferralPrepareModel
    {
        /// <summary>
        /// Both lists start empty, so the form gets no options rather than a null list when nothing
        /// is loaded.
        /// </summary>
        public IncomingTransactionReferralPrepareModel()
        {
            ActionTypes = new List<ActionTypeModel>();
            Authorities = new List<AuthorityModel>();
        }
        
        public TransactionModel TransactionGetByIdDto { get; set; }
        public List<AuthorityModel> Authorities { get; set; }
        public List<ActionTypeModel> ActionTypes { get; set; }
    }
}
