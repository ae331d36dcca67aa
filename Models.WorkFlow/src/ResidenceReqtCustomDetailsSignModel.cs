/*
 * Gathers what a residence request signature step needs: the employee, the request, whether
 * refusing or approving needs a comment, the residency fee types and earlier signature files.
 */
using System.Collections.Generic;
using Models.Personal;
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    public class ResidenceReqtCustomDetailsSignModel
    {
        public EmployeeModel EmployeeInfo { get; set; }

        public ApiMasterRequestsModel RequestDetails { get; set; }
        public bool SignatureRefusedComentMandatory { get; set; }
        public bool SignatureApprovedCommentMandatory { get; set; }

        public List<TypeResidencyFeesModel> ResidencyFees { get; set; }

        public List<MasterRequestsSignatureFileModel> PreviousMasterRequestsSignatureFiles { get; set; }

    }

}
