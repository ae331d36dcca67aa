/*
 * Bundles a reimbursement request's details, the employee, comment-mandatory flags and residency
 * fee types. The refusal flag name is spelled with a single m.
 */
using Models.Personal;
using System.Collections.Generic;

namespace Models.WorkFlow.ApiDto
{
    public class ReimbursementReqtCustomDetailsSignModel
    {
        public EmployeeModel EmployeeInfo { get; set; }
        public ApiMasterRequestsModel RequestDetails { get; set; }
        public bool SignatureRefusedComentMandatory { get; set; }
        public bool SignatureApprovedCommentMandatory { get; set; }
        public List<TypeResidencyFeesModel> TypeResidencyFees { get; set; }
    }


}
