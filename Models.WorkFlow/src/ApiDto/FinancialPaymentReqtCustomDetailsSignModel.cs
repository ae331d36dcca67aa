/*
 * Bundles the employee, request details, comment-mandatory flags and earlier signature files for a
 * financial payment request signature. The refusal flag is spelled
 * SignatureRefusedComentMandatory, so binding by name must use that spelling.
 */
using Models.Personal;
using System.Collections.Generic;

namespace Models.WorkFlow.ApiDto
{
    public class FinancialPaymentReqtCustomDetailsSignModel
    {
        public EmployeeModel EmployeeInfo { get; set; }
        public ApiMasterRequestsModel RequestDetails { get; set; }
        public bool SignatureRefusedComentMandatory { get; set; }
        public bool SignatureApprovedCommentMandatory { get; set; }
        public List<MasterRequestsSignatureFileModel> PreviousMasterRequestsSignatureFiles { get; set; }

    }


}
