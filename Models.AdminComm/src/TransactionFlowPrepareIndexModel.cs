/*
 * Gathers the data for a transaction flow index view: flags about enquiries, images, related
 * transactions and export rights, the transaction's details, and the department list.
 */
using Models.Common;
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class TransactionFlowPrepareIndexModel
    {
        public bool IsHaveOpenEnquiry { get; set; }
        public bool IsHaveEnquiry { get; set; }
        public bool OpenEnquiryTab { get; set; }
        public bool IsHaveTransactionImage { get; set; }
        public bool IsThereTransactionRelated { get; set; }
        public bool CanExportTransaction { get; set; }
        public TransactionModel TransactionDetailDto { get; set; }
        public List<DepartmentModel> Departments { get; set; }
    }
}
